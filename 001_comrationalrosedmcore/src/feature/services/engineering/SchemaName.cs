/*
 * Holds a schema (owner) name with its comment and shortened name, behind the same interface as
 * model elements, for lists such as the one the Schemas property builds. Each element query gets a
 * fixed answer: null for the database, tables, views and compatible databases, false for
 * changeability and ShortenNameEngine, and true for commit, abort and the name length check, so no
 * call ever reaches a database.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary>
	/// The name of a schema (owner) found in a database. It is not a model element: it has no
	/// database, tables or views, and commit and abort change nothing.
	/// </summary>
	public class SchemaName : ISchemaName
	{
		private string name;
		private string comment = "";
		private string shortenName = "";

		public SchemaName(string name)
		{
			this.name = name;
		}

		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}

		public virtual string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		public virtual string ShortenName
		{
			get { return shortenName; }
			set { shortenName = value; }
		}

		public virtual bool ShortenNameEngine
		{
			get { return false; }
		}

		public virtual IDatabaseInteraction Database
		{
			get { return null; }
			// The assigned value is dropped, so Database reads null whatever a caller sets.
			set { }
		}

		public virtual ITableIterator Tables
		{
			get { return null; }
		}

		public virtual IViewIterator Views
		{
			get { return null; }
		}

		public virtual IDatabaseIterator queryCompatibleDatabases()
		{
			return null;
		}

		public virtual bool queryIsDatabaseChangeable()
		{
			return false;
		}

		public virtual bool abort()
		{
			return true;
		}

		public virtual bool commit()
		{
			return true;
		}

		public virtual int queryMaxNameLength()
		{
			// The limit is the length of the current name, so a name "SALES" reports 5.
			return name.Length;
		}

		public virtual int queryMaxCommentLength()
		{
			return 0;
		}

		public virtual bool queryNameLengthValid()
		{
			return true;
		}
	}
}
