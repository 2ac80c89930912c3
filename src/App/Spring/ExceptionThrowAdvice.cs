/*
 * Spring.NET throws advice that, when an advised method throws, passes the exception to the shared
 * Log singleton, which records it at error level.
 */
using System;
using Spring.Aop;
using AopAlliance.Aop;
using System.Reflection;

namespace Log
{
    public class ExceptionThrowAdvice : IThrowsAdvice
    {
        private Log logInstance;

        public ExceptionThrowAdvice()
        {
            logInstance = Log.GetInstance();
        }

        public void AfterThrowing(System.Reflection.MethodInfo method, object[] args, object target, System.Exception exception)
        {
            logInstance.Error(exception);
        }
    }
}
