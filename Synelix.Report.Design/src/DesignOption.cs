/*
 * Declares an option class whose only member is an empty constructor.
 */
namespace Synelix.Report.Design
{
    public class DesignOption
    {
        #region Initialization

        public DesignOption()
        {
        }
        #endregion
    }
}
