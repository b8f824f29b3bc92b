/*
 * Lets callers look up, add and remove variable descriptions by passing each call to the variables
 * registry supplied by the production site. Nothing is cached, and Instance is read again for each
 * call.
 */
using System.Diagnostics.CodeAnalysis;

using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.ApplicationModel.Environments;

namespace Microsoft.VisualStudio.ApplicationModel.Environments
{

  internal sealed class VariablesRegistryProxy : IVariablesRegistry, IProduction
  {
    private IProductionSite<IVariablesRegistry> _site;
    
    public VariablesRegistryProxy(
        IProductionSite<IVariablesRegistry> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site
    {
      get { return _site; }
    }
    
    public IVariableDescription Get(string variableName)
    {
      return _site.Instance.Get(variableName);
    }
    
    /// <summary>
    /// The forwarded call assigns the out parameter itself, which meets C#'s definite-assignment
    /// rule. The returned flag comes straight from the underlying registry.
    /// </summary>
    public bool TryGet(string variableName, out IVariableDescription variableDescription)
    {
      return _site.Instance.TryGet(variableName, out variableDescription);
    }
    
    public void Add(IVariableDescription variableDescription)
    {
      _site.Instance.Add(variableDescription);
    }
    
    public void Remove(IVariableDescription variableDescription)
    {
      _site.Instance.Remove(variableDescription);
    }
  }
}
