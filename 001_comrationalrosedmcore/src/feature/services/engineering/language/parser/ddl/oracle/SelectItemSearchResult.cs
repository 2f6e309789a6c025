namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle {
	/// <summary> OBJECT:	SelectItemSearchResult<BR>
	/// CLASS: This object will hold the result of a search form the own range table
	/// </summary>
	class SelectItemSearchResult {
		/// <summary>
		/// Position at which a continued search should resume, as given to the constructor.
		/// </summary>
		internal virtual int NextIndex {
			get {
		return index;
			}
		}
		internal virtual Subquery.SelectItem FoundSelectItem {
			get {
		return selectItem;
			}
		}
		private int index;
		private Subquery.SelectItem selectItem;
		
		/// <summary>
		/// The item may be null when nothing was found.
		/// </summary>
		internal SelectItemSearchResult(int index, Subquery.SelectItem selectItem) {
			this.index = index;
			this.selectItem = selectItem;
		}
	}
}
