using System;
namespace com.rational.rose.dm.core.collaboration.model.core.@extension.xml
{
	using XmlDocument = System.Xml.XmlDocument;
	using XmlElement = System.Xml.XmlElement;
	/// <summary> This class is the primary utility extended by DataModelXmlWriter and 
	/// XmlWriter to define the key element relationships characteristics. It
	/// is parameterized by API users to 
	/// handle unique key element name to XML Child element name mappings.
	/// 
	/// </summary>
	public class VertexHandler:IVertexHandler
	{
		private const System.String DEFAULT_UNRECOGNIZED_VERTICES_TAG = "unrecognizedVertices";
		internal XmlDocument document;
		internal XmlElement rootElement;
		internal XmlElement unrecognizedVerticesElement;
		

		internal System.Collections.Hashtable elementContainers;
		internal System.Collections.Stack childrenElementStack;
		
		internal System.String[] nestedVerticesArray;
		
		internal System.String unrecognizedVerticesTagName;
		private void  InitBlock()
		{
			// Starts with no nestable types, so until defineFullyNestableTypes is called, any
			// vertex not placed in a container goes under the unrecognized vertices element.
			nestedVerticesArray = new System.String[0];
			elementContainers = new System.Collections.Hashtable();
			childrenElementStack = new System.Collections.Stack();
			unrecognizedVerticesTagName = DEFAULT_UNRECOGNIZED_VERTICES_TAG;
		}
		
		// this constructor is only available in the assembly, the factory class is 
		// to be used to create new handlers
		internal VertexHandler(XmlDocument document)
		{
			InitBlock();
			this.document = document;
			// Captures the root element when the handler is built. If the writer later builds a
			// new document, this handler keeps pointing at the old root.
			this.rootElement = document.DocumentElement;
		}
		
		
		// these are all internal so that only the factory class has access to them 
		internal virtual void  defineFullyNestableTypes(System.String[] nestedVerticesTypes)
		{
			this.nestedVerticesArray = nestedVerticesTypes;
		}
		
		internal virtual void  defineContainerType(System.String containerName, System.String vertexType, System.String[] childrenTypes)
		{
			// There is at most one container per parent vertex type. Defining the same type again
			// replaces the earlier container.
			SupportClass.PutElementInHashtable(elementContainers, vertexType, new ElementContainer(containerName, vertexType, childrenTypes, document));
		}
		
		internal virtual void defineUnrecognizedVerticesElementName(System.String tagName)
		{
			this.unrecognizedVerticesTagName = tagName;
		}
		
		public virtual void handleCurrentVertex(System.String vertexType, XmlElement element)
		{
			// There are 3 different tasks that need to be handled now
			// 1. UNRECOGNIZED VERTICE HANDLING
			//    This is the simplest categorization. If a vertex is not already handled, the check is trivial.
			//    Unrecognized vertices will go into the unrecognized vertices structure. Once all followups are 
			//    complete, this structure will be constructed.
			// 
			// 2. PARENT CONTAINER STRUCTURE HANDLING
			//    If we have a container structure, then these containers will start. They will be append appropriately at
			//    the end. For every container that has children, we will append an element for the container first.
			//    We will record the structure in here.
			//
			// 3. CHECK FOR CONTAINMENT
			//    Once we check if we are creating any containers, we check if we are creating any childElements in that 
			//    appropriate container. 
			if (isContainerParent(vertexType))
				handleContainerParent(vertexType, element);
			
			// If more than one container accepts this type, the first match in Hashtable order
			// wins, and that order is not defined.
			ElementContainer elementContainer = getContainerForChild(vertexType);
			// which container to use if any
			if (elementContainer != null)
				elementContainer.putChildElementInContainer(element);
			
			else if (isNestableVertex(vertexType))
			{
				// do the usual tree hierarchy creation in here. a vertex handles this.
				this.rootElement.AppendChild(element);
				// A nestable element stays at root level until a later parent pops it from this
				// stack and moves it under itself. Because it is a stack, pops happen in reverse
				// push order, so the parent's adjacency order has to match.
				childrenElementStack.Push(element);
			}
			else
				addToUnrecognizedVerticesElement(element);
		}
		
		public virtual void  handleAdjacentVertex(System.String adjacentVertexType, XmlElement currentVertexElement)
		{
			try
			{
				// Appending an element that already has a parent moves it, so the root-level copy
				// disappears.
				if (isNestableVertex(adjacentVertexType))
					currentVertexElement.AppendChild((XmlElement) childrenElementStack.Pop());
			}
			catch (System.InvalidOperationException)
			{
				// this means a bad hierarchy (or a bug in the code)
				throw new VertexHandlerBadNestingHierarchyException();
			}
		}
		
		// ***** for private helpers
		
		// unrecognized vertices are placed under this element
		private void  addToUnrecognizedVerticesElement(XmlElement element)
		{
			// The unrecognized vertices element is created lazily, so it only appears if at least
			// one vertex falls into it. It is created at most once per handler.
			if (unrecognizedVerticesElement == null)
			{
				unrecognizedVerticesElement = document.CreateElement(unrecognizedVerticesTagName);
				rootElement.AppendChild(unrecognizedVerticesElement);
			}
			unrecognizedVerticesElement.AppendChild(element);
		}
		
		// This should set up the container for the element that was created with this.
		private void  handleContainerParent(System.String vertexType, XmlElement element)
		{
			ElementContainer elementContainer = (ElementContainer) elementContainers[vertexType];
			if (elementContainer == null)
				return ;
			
			elementContainer.createContainerElementInParent(element);
		}
		
		
		// helper methods to ease with code reading
		private bool isNestableVertex(System.String vertexType)
		{
			for (int i = 0; i < nestedVerticesArray.Length; i++)
				if (nestedVerticesArray[i].Equals(vertexType))
					return true;
			return false;
		}
		
		private bool isContainerParent(System.String vertexType)
		{
			// Indexing a Hashtable with a missing key gives null, so this test is just a check for
			// membership.
			return !(elementContainers[vertexType] == null);
		}
		
		private ElementContainer getContainerForChild(System.String vertexType)
		{
			System.Collections.IEnumerator values = elementContainers.Values.GetEnumerator();
			while (values.MoveNext())
			{
				ElementContainer element = (ElementContainer) values.Current;
				if (element.isContainedChild(vertexType))
					return element;
			}
			return null;
		}
	}
}
