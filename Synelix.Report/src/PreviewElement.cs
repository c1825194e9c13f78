/*
 * Base for preview elements whose finalizer runs the overridable Dispose.
 */
namespace Synelix.Report
{
	internal class PreviewElement
	{
		protected virtual void Dispose()
		{
		}

		~PreviewElement()
		{
			Dispose();
		}
	}
}
