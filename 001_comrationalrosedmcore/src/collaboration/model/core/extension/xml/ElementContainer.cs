namespace com.rational.rose.dm.core.collaboration.model.core.@extension.xml
{
	using System;
	using System.Xml;
	/// <summary>Data object class used by VertexHandler</summary>
	public class ElementContainer
	{
		/// <summary>
		/// containerName is the tag of the wrapper element. containerParentType is the vertex type
		/// under which that wrapper is created.
		/// </summary>
		internal System.String containerName;
		internal System.String containerParentType;
		internal System.String[] childrenTypes;
		internal XmlDocument document;
		internal System.Collections.ArrayList childrenVector;
		
		// this class is only used internally to help clean up code.
		internal ElementContainer(System.String containerName, System.String containerParentType, System.String[] childrenTypes, XmlDocument document)
		{
			this.containerName = containerName;
			this.containerParentType = containerParentType;
			this.childrenTypes = childrenTypes;
			this.document = document;
			this.childrenVector = new System.Collections.ArrayList();
		}
		
		// Returns true if this container is willing to accept the vertex type in
		// the argument as one of its children
		internal virtual bool isContainedChild(System.String vertexType)
		{
			// Matching is exact and case-sensitive. A null vertexType throws here, but only when
			// childrenTypes is not empty.
			for (int i = 0; i < childrenTypes.Length; i++)
				if (vertexType.Equals(childrenTypes[i]))
					return true;
			return false;
		}
		internal virtual bool isContainerParent(System.String vertexType)
		{
			return containerParentType.Equals(vertexType);
		}
		
		internal virtual void  putChildElementInContainer(XmlElement childElement)
		{
			this.childrenVector.Add(childElement);
		}
		
		// Once we have added all the children they need to be bulk added at the end, 
		// this makes it very efficient
		internal virtual void  createContainerElementInParent(XmlElement containerParentElement)
		{
			if (childrenVector.Count > 0)
			{
				XmlElement newContainerElement = document.CreateElement(containerName);
				
				// The wrapper is attached to the parent before the children are added to it, so
				// the children end up inside that parent.
				containerParentElement.AppendChild(newContainerElement);
				int size;
				for (size = 0; size < childrenVector.Count; size++)
					newContainerElement.AppendChild((XmlElement) childrenVector[size]);
				
				System.Collections.ArrayList tempArrayList = childrenVector;
				tempArrayList.RemoveRange(0, tempArrayList.Count);
			}
		}
	}
}
