/*
 * Wraps one log4net logger named AppLog behind a lazily created singleton. GetInstance creates the
 * Log object and loads log4net's XML configuration on first use. The five level methods forward to
 * that logger with the same branching.
 */
using System;
using log4net;
using log4net.Repository;
using AopAlliance.Aop;
using Spring.Aop;

namespace Log
{
    public class Log
    {
        private static readonly ILog log = LogManager.GetLogger("AppLog");
        /// <summary>
        /// Volatile so the unlocked null check in GetInstance reads the instance published by
        /// another thread.
        /// </summary>
        private static volatile Log instance;

        private static Object syncRoot = new Object();

        private Log()
        {

        }

        public static Log GetInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    // Checked again under the lock so two threads that both passed the first check
                    // do not each construct and configure.
                    if (instance == null)
                    {
                        instance = new Log();
                        log4net.Config.XmlConfigurator.Configure();
                    }
                }
            }
            return instance;
        }

        public void Debug(Object o)
        {
            // Skips the type test and ToString when the level is disabled.
            if(log.IsDebugEnabled)
            {
                // Exceptions go to the overload taking an exception, with a fixed message naming
                // the level, so log4net records the exception itself. A null argument is not an
                // Exception and throws NullReferenceException at ToString.
                if (o is Exception)
                {
                    log.Debug("Debug", o as Exception);
                }
                else
                {
                    log.Debug(o.ToString());
                }
            }
        }

        public void Error(Object o)
        {
            if (log.IsErrorEnabled)
            {
                if (o is Exception)
                {
                    log.Error("Error", o as Exception);
                }
                else
                {
                    log.Error(o.ToString());
                }
            }
        }

        public void Warn(Object o)
        {
            if (log.IsWarnEnabled)
            {
                if (o is Exception)
                {
                    log.Warn("Warn", o as Exception);
                }
                else
                {
                    log.Warn(o.ToString());
                }
            }
        }

        public void Info(Object o)
        {
            if (log.IsInfoEnabled)
            {
                if (o is Exception)
                {
                    log.Info("Info", o as Exception);
                }
                else
                {
                    log.Info(o.ToString());
                }
            }
        }

        /// <summary>
        /// Uses the same branching as Debug, Error, Warn and Info, at fatal level.
        /// </summary>
        public void Fatal(Object o)
        {
            if (log.IsFatalEnabled)
            {
                if (o is Exception)
                {
                    log.Fatal("Fatal", o as Exception);
                }
                else
                {
                    log.Fatal(o.ToString());
                }
            }
        }

    }
}
