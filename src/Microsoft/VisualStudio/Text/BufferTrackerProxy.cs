/*
 * Controls and reports buffer tracking by passing each call to the tracker supplied by the
 * production site.
 */
using System.IO;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

namespace Microsoft.VisualStudio.Text
{
  internal sealed class BufferTrackerProxy : IBufferTracker, IProduction
  {
    private IProductionSite<IBufferTracker> _site;
    
    public BufferTrackerProxy(IProductionSite<IBufferTracker> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The setters write straight to the current instance. No copy is kept here, so a get reads
    /// back the instance's own value.
    /// </summary>
    public bool TrackBuffers { get { return _site.Instance.TrackBuffers; } set { _site.Instance.TrackBuffers = value; } }
    
    public bool TrackSnapshots { get { return _site.Instance.TrackSnapshots; } set { _site.Instance.TrackSnapshots = value; } }
    
    public void TagBuffer(ITextBuffer buffer, string tag)
    {
      _site.Instance.TagBuffer(buffer, tag);
    }
    
    /// <summary>
    /// The writer and the returned count both pass through unchanged.
    /// </summary>
    public int ReportLiveBuffers(TextWriter writer)
    {
      return _site.Instance.ReportLiveBuffers(writer);
    }
  }
}
