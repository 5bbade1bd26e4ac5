// Stands in for Advance Steel's ActiveConstructionElement.
namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// A construction element that takes part in the model.
    /// </summary>
    public class ActiveConstructionElement : ConstructionElement
    {
    }
}
