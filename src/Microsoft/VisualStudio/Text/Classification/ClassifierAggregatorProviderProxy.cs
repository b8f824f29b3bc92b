/*
 * Gets a classifier for a text buffer in a given environment. It passes both arguments unchanged
 * to the aggregator provider that the production site's Instance property returns, each time it is
 * called, and returns the classifier as received.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.Text.Operations;

namespace Microsoft.VisualStudio.Text.Classification
{

  internal sealed class ClassifierAggregatorProviderProxy : IClassifierAggregatorProvider, IProduction
  {
    private IProductionSite<IClassifierAggregatorProvider> _site;
    
    public ClassifierAggregatorProviderProxy(IProductionSite<IClassifierAggregatorProvider> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public IClassifier GetClassifier(ITextBuffer textBuffer, IEnvironment context)
    {
      return _site.Instance.GetClassifier(textBuffer, context);
    }
  }
}
