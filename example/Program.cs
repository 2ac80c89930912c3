using System;

var log = Log.Log.GetInstance();
log.Debug("debug text");
log.Info("info text");
log.Warn("warn text");
log.Error("error text");
log.Fatal("fatal text");
log.Error(new InvalidOperationException("an exception"));

// The part Spring.NET's AOP proxy plays: call the advised method, hand what it throws to the advice.
var target = new Account();
var method = typeof(Account).GetMethod(nameof(Account.Withdraw));
var arguments = new object[] { 100m };
try
{
    method.Invoke(target, arguments);
}
catch (Exception e)
{
    // MethodInfo.Invoke wraps what the target throws in a TargetInvocationException, so
    // InnerException is the exception Withdraw threw.
    new Log.ExceptionThrowAdvice().AfterThrowing(method, arguments, target, e.InnerException);
}

class Account
{
    public void Withdraw(decimal amount) => throw new InvalidOperationException($"cannot withdraw {amount}");
}
