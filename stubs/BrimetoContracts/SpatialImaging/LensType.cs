// Stand-in for the lens type of the maker's spatial imaging contracts library, which the vision
// contract (IImagePropertyIntrinsicDistortion.Lens) hands out.
namespace Brimeto.Contracts.SpatialImaging
{
    public enum LensType
    {
        Narrow,
        Wide
    }
}
