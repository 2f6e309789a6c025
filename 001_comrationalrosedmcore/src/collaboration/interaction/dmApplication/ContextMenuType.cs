/*
 * Defines a fixed set of context menu kinds as static instances of a sealed class with a private
 * constructor, so code outside the class cannot create further kinds and each kind is recognised
 * by reference identity. The kinds fall into two groups: those for one selected element and those
 * for a selection of several elements of the same kind.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
    public sealed class ContextMenuType
    {
        /// <summary>
        /// Because Equals is not overridden, both == and Equals compare these instances by
        /// identity.
        /// </summary>
        private ContextMenuType()
        {
        }

        /// <summary>
        ///************ Singular menu types. </summary>
        public static ContextMenuType ATTRIBUTE = new ContextMenuType();

        public static ContextMenuType COLUMN = new ContextMenuType();

        public static ContextMenuType COMPONENT_VIEW_PACKAGE = new ContextMenuType();

        public static ContextMenuType COMPONENT_VIEW_ROOT = new ContextMenuType();

        public static ContextMenuType DATABASE = new ContextMenuType();

        public static ContextMenuType LOGICAL_VIEW_ROOT = new ContextMenuType();

        public static ContextMenuType MULTIPLE_TYPES = new ContextMenuType();

        public static ContextMenuType OBJECT_MODEL_ATTRIBUTE = new ContextMenuType();

        public static ContextMenuType OBJECT_MODEL_CLASS = new ContextMenuType();

        public static ContextMenuType OBJECT_MODEL_COMPONENT = new ContextMenuType();

        public static ContextMenuType OBJECT_MODEL_PACKAGE = new ContextMenuType();

        public static ContextMenuType PACKAGE = new ContextMenuType();

        public static ContextMenuType SCHEMA = new ContextMenuType();

        public static ContextMenuType SCHEMA_ROOT = new ContextMenuType();

        public static ContextMenuType TABLE = new ContextMenuType();

        public static ContextMenuType VIEW = new ContextMenuType();

        public static ContextMenuType UNKNOWN = new ContextMenuType();

        /// <summary>
        ///************ Multiple menu types. </summary>
        public static ContextMenuType MULTIPLE_COLUMNS = new ContextMenuType();

        /// <summary>
        /// Each multiple kind is a separate object from its singular counterpart, so a check
        /// against TABLE does not match MULTIPLE_TABLES.
        /// </summary>
        public static ContextMenuType MULTIPLE_COMPONENT_VIEW_PACKAGES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_DATABASES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_OBJECT_MODEL_ATTRIBUTES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_OBJECT_MODEL_CLASSES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_OBJECT_MODEL_COMPONENTS = new ContextMenuType();

        public static ContextMenuType MULTIPLE_OBJECT_MODEL_PACKAGES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_PACKAGES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_SCHEMAS = new ContextMenuType();

        public static ContextMenuType MULTIPLE_TABLES = new ContextMenuType();

        public static ContextMenuType MULTIPLE_VIEWS = new ContextMenuType();
    }
}
