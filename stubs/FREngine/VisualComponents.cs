// Stand-in for the engine types of the OCR engine's COM type library (namespace FREngine) that only the
// visual components (001, 011) pass through: rectangles, regions, points and the long-integer collection
// of their events and properties. Nothing calls a member on them, so they declare none. Each coclass name
// is an interface that adds nothing to its I-name (an FRRectangle is an IFRRectangle), as IntsCollection
// implements IIntsCollection.
namespace FREngine
{
	public partial interface IFRRectangle
	{
	}

	public partial interface FRRectangle : IFRRectangle
	{
	}

	public partial interface IRegion
	{
	}

	public partial interface Region : IRegion
	{
	}

	public partial interface IRegionsCollection
	{
	}

	public partial interface RegionsCollection : IRegionsCollection
	{
	}

	public partial interface IPoint
	{
	}

	public partial interface Point : IPoint
	{
	}

	public partial interface LongsCollection
	{
	}
}
