#region Uses


#endregion

namespace Synelix.Report.Design
{
	/// <summary>
	/// Undo, or redo, event data.
	/// </summary>
	public class UndoItem : UndoRecord
	{
		UndoCollection FCollection;

		#region Constructors and finalizer

		/// <summary>
		/// Create new object.
		/// </summary>
		/// <param name="collection">Undo collection.</param>
		public UndoItem(UndoCollection collection)
		{
			// The entry keeps a reference to the collection it belongs to, which Collection
			// exposes unchanged.
			FCollection = collection;
		}


		#endregion Constructors and finalizer

		#region Properties

		/// <summary>
		/// Gets undo collection.
		/// </summary>
		public UndoCollection Collection
		{
			get { return FCollection; }
		}


		#endregion Properties

	}
}
