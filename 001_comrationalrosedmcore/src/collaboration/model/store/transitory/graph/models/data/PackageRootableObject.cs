/*
 * Tracks whether a data-model element is rooted in a package by holding a state object that can be
 * swapped. Every constructor starts in the not-rooted state. root and createOwningPackage replace
 * it with a rooted state bound to a package, and the query methods read from whichever state is
 * current. createOwningPackagePath turns a dotted path into a chain of new packages, with
 * StringStack reversing the segments so the last segment becomes the direct owner.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
    public abstract class PackageRootableObject:AbstractDataModelElement, IPackageRootableObject
    {
        /// <summary>
        /// Current rooting state; every constructor overwrites the null initializer, so the query
        /// methods never see null.
        /// </summary>
        internal AbstractObjectRootedState objectRootedState = null;
		
        /// <summary>
        /// Casts the parent element to DataGraphVertex for the base constructor; an element that is
        /// not one throws InvalidCastException.
        /// </summary>
        internal PackageRootableObject(string dataModelElementName, IUniqueIdentity uniqueIdentity, DataModel dataModel, AbstractDataModelElement dataModelElement) : base(dataModelElementName, uniqueIdentity, dataModel, (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraphVertex) dataModelElement)
        {
            objectRootedState = createObjectNotRootedState();
        }

        internal PackageRootableObject(string dataModelElementName, IUniqueIdentity uniqueIdentity, DataModel dataModel, AbstractDataModelElement dataModelElement, com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape) : base(dataModelElementName, uniqueIdentity, dataModel, (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.DataGraphVertex) dataModelElement, orderedNamedDataCollectionShape)
        {
            objectRootedState = createObjectNotRootedState();
        }
		
        internal PackageRootableObject(string dataModelElementName, IUniqueIdentity uniqueIdentity, DataModel dataModel):base(dataModelElementName, uniqueIdentity, dataModel)
        {
            objectRootedState = createObjectNotRootedState();
        }
		
        internal PackageRootableObject(string dataModelElementName, IUniqueIdentity uniqueIdentity, DataModel dataModel, com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(dataModelElementName, uniqueIdentity, dataModel, orderedNamedDataCollectionShape)
        {
            objectRootedState = createObjectNotRootedState();
        }
		
        /// <summary>
        /// Replaces the current state outright, so rooting twice keeps only the last package.
        /// </summary>
        public  void root(IPackage owningPackage)
        {
            objectRootedState = createObjectRootedState(owningPackage);
        }

        public  bool isRooted()
        {
            return objectRootedState.Rooted;
        }
		
        public  System.String getOwningPackagePath()
        {
            return objectRootedState.OwningPackagePath;
        }

        public  IPackage getOwningPackage()
        {	
            return objectRootedState.OwningPackage;
        }
		
        /// <summary>
        /// Creates a fresh Package with the given name and roots this object in it, then returns
        /// the package so the caller can build owners above it.
        /// </summary>
        public  IPackage createOwningPackage(System.String owningPackageName)
        {
            IPackage newPackage = createPackage(owningPackageName);
            objectRootedState = createObjectRootedState(newPackage);
			
            return newPackage;
        }
		
        /// <summary>
        /// Example: "a.b.c" pushes a, b and c. Popping then roots this object in a new package c,
        /// calls c.createOwningPackage("b"), and calls that result's createOwningPackage("a"). A
        /// path with no tokens leaves the stack empty, so Pop throws InvalidOperationException.
        /// </summary>
        public  void createOwningPackagePath(System.String owningPackagePath)
        {
            StringStack stringStack = new StringStack(this);
            SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(owningPackagePath, ".");
			
            while (tokenizer.HasMoreTokens())
                stringStack.push(tokenizer.NextToken());
			
            IPackage package = createOwningPackage(stringStack.pop());
            while (stringStack.size() > 0)
                package = package.createOwningPackage(stringStack.pop());
        }

        /// <summary>
        /// Last-in, first-out string stack over System.Collections.Stack, used to reverse path
        /// segments; the enclosing instance is only kept for the property.
        /// </summary>
        public class StringStack
        {
            private PackageRootableObject enclosingInstance;
            private System.Collections.Stack stack;

            internal virtual System.String push(System.String string_Renamed)
            {
                return (System.String) SupportClass.StackPush(this.stack, string_Renamed);
            }

            internal virtual System.String pop()
            {
                return (System.String) this.stack.Pop();
            }

            internal virtual int size()
            {
                return this.stack.Count;
            }
			
            public PackageRootableObject Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
				
            }
            internal StringStack(PackageRootableObject enclosingInstance)
            {
                InitBlock(enclosingInstance);
                this.stack = new System.Collections.Stack();
            }
            private void  InitBlock(PackageRootableObject enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
        }
        /// <summary>
        /// This factory and the two below create a fresh instance on each call.
        /// </summary>
        private ObjectNotRootedState createObjectNotRootedState()
        {
            return new ObjectNotRootedState();
        }
		
        private ObjectRootedState createObjectRootedState(IPackage owningPackage)
        {
            return new ObjectRootedState(owningPackage);
        }
		
        private IPackage createPackage(System.String packageName)
        {
            return new Package(packageName);
        }
    }
}
