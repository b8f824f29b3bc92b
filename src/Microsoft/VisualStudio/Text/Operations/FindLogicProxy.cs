/*
 * Configures and runs text searches by passing every option and both search methods to the find
 * logic that the production site's Instance property returns. The options live only on that
 * instance. Setting SearchString or MatchCase here and then calling FindNext therefore uses those
 * settings only while both calls resolve to the same object.
 */
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Operations;

namespace Microsoft.VisualStudio.Text.Operations
{

  internal sealed class FindLogicProxy : IFindLogic, IProduction
  {
    private IProductionSite<IFindLogic> _site;
    
    public FindLogicProxy(IProductionSite<IFindLogic> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public string SearchString { get { return _site.Instance.SearchString; } set { _site.Instance.SearchString = value; } }
    
    public bool MatchCase { get { return _site.Instance.MatchCase; } set { _site.Instance.MatchCase = value; } }
    
    public bool UseRegularExpression { get { return _site.Instance.UseRegularExpression; } set { _site.Instance.UseRegularExpression = value; } }
    
    public bool WholeWord { get { return _site.Instance.WholeWord; } set { _site.Instance.WholeWord = value; } }
    
    public bool SearchReverse { get { return _site.Instance.SearchReverse; } set { _site.Instance.SearchReverse = value; } }
    
    public ITextSnapshot TextSnapshotToSearch { get { return _site.Instance.TextSnapshotToSearch; } set { _site.Instance.TextSnapshotToSearch = value; } }
    
    public ITextStructureNavigator TextStructureNavigator { get { return _site.Instance.TextStructureNavigator; } set { _site.Instance.TextStructureNavigator = value; } }
    
    /// <summary>
    /// startIndex and wraparound pass through unchanged. The nullable span is returned just as the
    /// inner call produced it.
    /// </summary>
    public SnapshotSpan? FindNext(int startIndex, bool wraparound)
    {
      return _site.Instance.FindNext(startIndex, wraparound);
    }
    
    /// <summary>
    /// The collection comes from the instance and is not copied here.
    /// </summary>
    public Collection<SnapshotSpan> FindAll()
    {
      return _site.Instance.FindAll();
    }
  }
}
