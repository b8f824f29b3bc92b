/*
 * Stand-in for the editor platform's event tracing contracts. The bindings describe trace events
 * and providers and give no tracing service, so nothing here implements the service.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Microsoft.VisualStudio.AssetSystem;

namespace Microsoft.VisualStudio.Diagnostics.Monitoring
{
    public enum TraceLevel
    {
        Critical,
        Error,
        Warning,
        Information,
        Verbose
    }

    public interface IEtwEventDescriptionExtension : IExtension
    {
        string EventId { get; }

        string TraceProviderId { get; }

        TraceLevel EventLevel { get; }

        string EventName { get; }
    }

    public interface IEtwTraceProviderDescriptionExtension : IExtension
    {
        string TraceProviderId { get; }

        string TraceProviderName { get; }
    }

    public class EtwEvent
    {
    }

    public interface IEtwTraceProvider
    {
    }

    public interface IEtwStandardTraceController
    {
    }

    public interface IEtwRealTimeTraceController
    {
    }

    public interface IEtwTraceConsumer
    {
    }

    public interface IEtwTracingService
    {
        EtwEvent RegisterEvent(Guid eventId, TraceLevel level, Guid associatedTraceProviderId);

        EtwEvent RegisterEvent(Guid eventId, TraceLevel level, Guid associatedTraceProviderId, string eventName);

        EtwEvent GetEvent(Guid eventId);

        EtwEvent GetEvent(string eventName);

        bool TryGetEvent(Guid eventId, out EtwEvent desiredEvent);

        bool TryGetEvent(string eventName, out EtwEvent desiredEvent);

        IEtwTraceProvider RegisterTraceProvider(Guid providerId);

        IEtwTraceProvider RegisterTraceProvider(Guid providerId, string providerName);

        IEtwTraceProvider GetTraceProvider(Guid providerId);

        IEtwTraceProvider GetTraceProvider(string providerName);

        bool TryGetTraceProvider(Guid providerId, out IEtwTraceProvider traceProvider);

        bool TryGetTraceProvider(string providerName, out IEtwTraceProvider traceProvider);

        void ResetService();

        ReadOnlyCollection<IEtwTraceProvider> Providers { get; }

        ReadOnlyCollection<EtwEvent> Events { get; }

        IEtwStandardTraceController CreateStandardTraceController(Guid traceControllerGuid, string sessionName, string logFilePath);

        IEtwRealTimeTraceController CreateRealTimeTraceController(Guid traceControllerGuid, string sessionName);

        IEtwTraceConsumer CreateTraceConsumer(string logFile);

        IEtwTraceConsumer CreateTraceConsumer(FileInfo logFile);
    }
}
