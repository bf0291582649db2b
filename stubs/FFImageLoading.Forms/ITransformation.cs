// Stands in for FFImageLoading's ITransformation: an image transformation named by a key that
// identifies its result (the key differs whenever the output would).
namespace FFImageLoading.Work
{
	public interface ITransformation
	{
		string Key { get; }
	}
}
