/*
 * Checks that the library's AppLog logger records only Warn and above, and that the throws advice
 * logs what it receives at Error. Each test first gets its object under test, then points AppLog
 * at an in-memory appender and reads the captured events back.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Xunit;

public class LogTests
{
    // Under dotnet test the config file read is testhost's, so AppLog is set up here after GetInstance().
    static MemoryAppender CaptureAppLogAtWarn()
    {
        var logger = (Logger)LogManager.GetLogger(typeof(Log.Log).Assembly, "AppLog").Logger;
        var memory = new MemoryAppender();
        // Clearing first leaves the memory appender as this logger's only sink, so earlier setup
        // adds nothing to the counts.
        logger.RemoveAllAppenders();
        logger.AddAppender(memory);
        logger.Level = Level.Warn;
        logger.Hierarchy.Configured = true;
        return memory;
    }

    [Fact]
    public void WritesEnabledLevelsOnly()
    {
        var log = Log.Log.GetInstance();
        var memory = CaptureAppLogAtWarn();
        var exception = new Exception("boom");

        log.Debug("debug");
        log.Info("info");
        log.Warn("warn");
        log.Error(exception);

        var events = memory.GetEvents();
        // Debug and Info fall below Warn, leaving two events.
        Assert.Equal(2, events.Length);
        Assert.Equal((Level.Warn, "warn"), (events[0].Level, events[0].RenderedMessage));
        // Error(exception) logs the fixed message "Error" with the exception attached.
        Assert.Equal((Level.Error, "Error", exception), (events[1].Level, events[1].RenderedMessage, events[1].ExceptionObject));
    }

    [Fact]
    public void ThrowsAdviceLogsAtError()
    {
        var advice = new Log.ExceptionThrowAdvice();
        var memory = CaptureAppLogAtWarn();
        var exception = new Exception("thrown");

        advice.AfterThrowing(typeof(object).GetMethod("ToString"), new object[0], this, exception);

        var logged = Assert.Single(memory.GetEvents());
        Assert.Equal((Level.Error, exception), (logged.Level, logged.ExceptionObject));
    }
}
