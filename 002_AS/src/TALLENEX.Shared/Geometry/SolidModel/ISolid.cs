namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A solid a body can be made of: a <see cref="BrepSolid"/>, a <see cref="FacetedSolid"/> or a <see cref="CompressedBrepSolid"/>.
    /// </summary>
    public interface ISolid
    {
    }
}
