/*
 * Registers and looks up trace events and trace providers, creates trace controllers and
 * consumers, and resets the tracing service, all by passing each call to the service that the
 * production site's Instance property returns. Each overload hands its arguments to the inner
 * overload of the same shape, so Guid keys and name keys stay apart, and so do path strings and
 * FileInfo values, exactly as the caller chose. The class holds no state except the site and reads
 * Instance on every member access.
 */
using System;
using System.Collections.ObjectModel;

using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Diagnostics.Monitoring;
using System.IO;
namespace Microsoft.VisualStudio.Diagnostics.Monitoring
{

  internal sealed class EtwTracingServiceProxy : IEtwTracingService, IProduction
  {
    private IProductionSite<IEtwTracingService> _site;
    
    public EtwTracingServiceProxy(IProductionSite<IEtwTracingService> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The two RegisterEvent overloads differ only in the trailing eventName. Only the second
    /// overload passes a name on, and the first never supplies one.
    /// </summary>
    public EtwEvent RegisterEvent(Guid eventId, TraceLevel level, Guid associatedTraceProviderId)
    {
      return _site.Instance.RegisterEvent(eventId, level, associatedTraceProviderId);
    }
    
    public EtwEvent RegisterEvent(Guid eventId, TraceLevel level, Guid associatedTraceProviderId, string eventName)
    {
      return _site.Instance.RegisterEvent(eventId, level, associatedTraceProviderId, eventName);
    }
    
    public EtwEvent GetEvent(Guid eventId)
    {
      return _site.Instance.GetEvent(eventId);
    }
    
    public EtwEvent GetEvent(string eventName)
    {
      return _site.Instance.GetEvent(eventName);
    }
    
    /// <summary>
    /// In both TryGetEvent overloads, the inner call assigns desiredEvent, which meets definite
    /// assignment. Its bool result is returned unchanged.
    /// </summary>
    public bool TryGetEvent(Guid eventId, out EtwEvent desiredEvent)
    {
      return _site.Instance.TryGetEvent(eventId, out desiredEvent);
    }
    
    public bool TryGetEvent(string eventName, out EtwEvent desiredEvent)
    {
      return _site.Instance.TryGetEvent(eventName, out desiredEvent);
    }
    
    public IEtwTraceProvider RegisterTraceProvider(Guid providerId)
    {
      return _site.Instance.RegisterTraceProvider(providerId);
    }
    
    public IEtwTraceProvider RegisterTraceProvider(Guid providerId, string providerName)
    {
      return _site.Instance.RegisterTraceProvider(providerId, providerName);
    }
    
    public IEtwTraceProvider GetTraceProvider(Guid providerId)
    {
      return _site.Instance.GetTraceProvider(providerId);
    }
    
    public IEtwTraceProvider GetTraceProvider(string providerName)
    {
      return _site.Instance.GetTraceProvider(providerName);
    }
    
    public bool TryGetTraceProvider(Guid providerId, out IEtwTraceProvider traceProvider)
    {
      return _site.Instance.TryGetTraceProvider(providerId, out traceProvider);
    }
    
    public bool TryGetTraceProvider(string providerName, out IEtwTraceProvider traceProvider)
    {
      return _site.Instance.TryGetTraceProvider(providerName, out traceProvider);
    }
    
    /// <summary>
    /// The class holds nothing of its own to reset. The call only reaches the current instance, and
    /// the same site stays in place afterwards.
    /// </summary>
    public void ResetService()
    {
      _site.Instance.ResetService();
    }
    
    /// <summary>
    /// Providers and Events return the collections that the inner service hands back, without
    /// copying them here. Each get asks the instance again.
    /// </summary>
    public ReadOnlyCollection<IEtwTraceProvider> Providers { get { return _site.Instance.Providers; } }
    
    public ReadOnlyCollection<EtwEvent> Events { get { return _site.Instance.Events; } }
    
    public IEtwStandardTraceController CreateStandardTraceController(Guid traceControllerGuid, string sessionName, string logFilePath)
    {
      return _site.Instance.CreateStandardTraceController(traceControllerGuid, sessionName, logFilePath);
    }
    
    public IEtwRealTimeTraceController CreateRealTimeTraceController(Guid traceControllerGuid, string sessionName)
    {
      return _site.Instance.CreateRealTimeTraceController(traceControllerGuid, sessionName);
    }
    
    public IEtwTraceConsumer CreateTraceConsumer(string logFile)
    {
      return _site.Instance.CreateTraceConsumer(logFile);
    }
    
    /// <summary>
    /// A FileInfo argument goes to the inner FileInfo overload, not to the string one. No path
    /// conversion happens in this class.
    /// </summary>
    public IEtwTraceConsumer CreateTraceConsumer(FileInfo logFile)
    {
      return _site.Instance.CreateTraceConsumer(logFile);
    }
  }
}
