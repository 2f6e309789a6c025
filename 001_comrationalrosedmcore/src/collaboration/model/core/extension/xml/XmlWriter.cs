using System;
namespace com.rational.rose.dm.core.collaboration.model.core.@extension.xml
{
	
	using IStringPairConsumer = com.rational.rose.dm.core.collaboration.model.core.data.storage.IStringPairConsumer;
	using IDirectedGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex;
	using IDirectedGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertexConsumer;
	using IDirectedGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex_Fields;
	using IStateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex;
	using IDataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex;
	using IDataGraphVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor;
	using Element = System.Xml.XmlElement;
	using Text = System.Xml.XmlText;
	
	/// <summary> This class is a DOMWriter. It takes objects that are added to it and 
	/// generates the in-memory Document Object Model structure associated with
	/// them. The main utility of the class is the addVertex method. This acts
	/// as the generation within the depth first post order graph traverser.
	/// Once the graph is complete, one may use this class to obtain the in
	/// memory document, or have the structure printed to disk.
	/// 
	/// </summary>
	/// <seealso cref="com.rational.rose.dm.core.collaboration.model.core.extension.xml.DataModelXmlWriter">
	/// </seealso>
	public class XmlWriter
	{
		virtual public System.Xml.XmlDocument DOMDocument
		{
			get
			{
				return doc;
			}
			
		}
		virtual public IVertexNameResolver VertexNameResolver
		{
			set
			{
				this.vertexNameResolver = value;
			}
			
		}
		virtual public IVertexHandler VertexHandler
		{
			set
			{
				this.vertexHandler = value;
			}
			
		}
		virtual public IDataGraphVisitor DepthFirstPostOrderXmlVisitor
		{
			get
			{
				// The visitor is created once and then reused, including across later calls to
				// buildNewXmlDocument.
				if (this.xmlVisitor == null)
					this.xmlVisitor = new XmlVisitor(this);
				return this.xmlVisitor;
			}
			
		}
		private const System.String DTD_FILENAME = "dmgraph2.dtd";
		private const System.String STYLESHEET_FILENAME = "test.xsl";
		
		private System.Xml.XmlImplementation domImplImpl;
		private System.Xml.XmlDocument doc;
		
		private System.Xml.XmlElement elGraphRoot;
		private System.Xml.XmlElement elUnrecognizedVertices;
		
		private NameVertexMap mapNameVertex;
		
		private IDataGraphVisitor xmlVisitor;
		private IVertexHandler vertexHandler;
		private IVertexNameResolver vertexNameResolver;
		
		/// <summary> This constructor initializes XML Document object to an in-memory 
		/// representation of this default structure plus whatever additional
		/// code is provided by the IVertexHandler/IVertexNameResolver interfaces.
		/// To reset the document use the buildNewXmlDocument method.
		/// </summary>
		public XmlWriter()
		{
			// The document is built first, because createDefaultVertexHandler reads doc and its
			// root element.
			buildNewXmlDocument();
			// The name map is created only once per writer. Names stay reserved across new
			// documents, so the same vertex keeps its generated name.
			mapNameVertex = new NameVertexMap();
			VertexHandler = createDefaultVertexHandler();
			VertexNameResolver = createDefaultVertexNameResolver();
		}
		
		/// <summary> This method attaches a stylesheet to the document.
		/// </summary>
		private void  addHeaders()
		{
			attachStylesheet();
		}
		
		private void  addDocumentType()
		{
			// Neither this nor addHeaders is called by the code shown, so the saved XML carries no
			// doctype and no stylesheet instruction.
			System.Xml.XmlDocumentType docType = doc.CreateDocumentType(IXmlTagNames_Fields.ROOT_ELEMENT_TAG, null, null, DTD_FILENAME);
			doc.AppendChild(docType);
		}
		
		private void  attachStylesheet()
		{
			System.Xml.XmlProcessingInstruction styleSheet = doc.CreateProcessingInstruction("xml-stylesheet", ("type=\"text/xsl\"" + " " + "href=" + "\"" + STYLESHEET_FILENAME + "\""));
			doc.InsertBefore(styleSheet, doc.DocumentElement);
		}
		
		/// <summary> This method extracts the abstract data graph vertex type name from
		/// a given object that is passed as an argument
		/// </summary>
		private static System.String getElementType(IDirectedGraphVertex directedGraphVertex)
		{
			// Type.Name carries no namespace, so the LastIndexOf step leaves it unchanged. A
			// nested or generic type name, for example one with a '`' in it, would not be a valid
			// XML tag.
			System.String strCompleteName = directedGraphVertex.GetType().Name;
			return strCompleteName.Substring(strCompleteName.LastIndexOf((System.Char) '.') + 1);
		}
		
		/// <summary> This method builds a new XML Document object and reinitializes it 
		/// to the default element hierarch declared by this class.
		/// </summary>
		public virtual void  buildNewXmlDocument()
		{
			// Only the document is replaced here. The handler, the name resolver and the name map
			// are kept.
			this.doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement rootElement = doc.CreateElement(IXmlTagNames_Fields.ROOT_ELEMENT_TAG);
			doc.AppendChild(rootElement);
			elGraphRoot = doc.DocumentElement;
		}
		
		/// <summary> This method takes any instantiable data object as an argument, and 
		/// adds it to the in-memory Document Object Model representation as an 
		/// element.
		/// </summary>
		public virtual void  addVertex(IDataGraphVertex dataGraphVertex)
		{
			try
			{
				System.String strVertexType = getElementType(dataGraphVertex);
				System.String strVertexName = generateShortName(dataGraphVertex);
				
				// The element tag is the vertex's type name, so each vertex class becomes its own
				// tag.
				System.Xml.XmlElement elVertex = doc.CreateElement(strVertexType);
				elVertex.SetAttribute(IXmlTagNames_Fields.NAME_ATTR, strVertexName);
				
				System.Xml.XmlElement elParent = doc.CreateElement(IXmlTagNames_Fields.PARENT_VERTICES_TAG);
				elVertex.AppendChild(elParent);
				elVertex.AppendChild(doc.CreateElement(IXmlTagNames_Fields.ADJACENCIES_TAG));
				
				// Order matters: parentVertices, adjacentElements and dataAttributes are added
				// first, and the post-order traversal then pops the nestable child elements under
				// this element.
				recordDataAttributes(dataGraphVertex, elVertex);
				
				((IDirectedGraphVertex) dataGraphVertex).enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertex_Fields.IN_DIRECTION, new XmlWriter.ProcessParentVertices(this, dataGraphVertex, elParent));
				
				((IDirectedGraphVertex) dataGraphVertex).enumerateAdjacentDirectedGraphVertexSet(new XmlWriter.ProcessChildVertices(dataGraphVertex, this, elVertex));
				
				// the handling is now delegated to an external object
				vertexHandler.handleCurrentVertex(strVertexType, elVertex);
				
				// The state attribute is set last, after the handler has placed the element. If an
				// XmlException occurs, the partly built element still stays wherever it was
				// already appended.
				setStateInfo(elVertex, dataGraphVertex);
			}
			catch (System.Xml.XmlException exc)
			{
				System.Console.Error.WriteLine(exc.Message);
				System.Console.Error.WriteLine(exc.StackTrace);
				System.Console.Error.WriteLine("The child node to append is probably the parent's ancestor.");
			}
		}
		
		private void  setStateInfo(System.Xml.XmlElement element, IStateGraphVertex stateGraphVertex)
		{
			element.SetAttribute(IXmlTagNames_Fields.STATE_ATTR, getState(stateGraphVertex));
		}
		
		private void  recordDataAttributes(IDataGraphVertex dataGraphVertex, System.Xml.XmlElement element)
		{
			System.Xml.XmlElement elDataAttributes = doc.CreateElement(IXmlTagNames_Fields.DATA_ATTRIBUTES_TAG);
			
			dataGraphVertex.enumerateDataNameValuePairs(new AnonymousClassIStringPairConsumer(dataGraphVertex, elDataAttributes, this));
			
			element.AppendChild(elDataAttributes);
		}
		
		/// <summary> This method is provided as a utility for returning state String 
		/// representation of the state flag associated with different graph 
		/// elements. This will return the strings Added,Initial,Modified,
		/// Removed, Void, or Unknown if the state flag is set to an unknown value
		/// </summary>
		private System.String getState(IStateGraphVertex stateGraphVertex)
		{
			// Values 0 to 4 map to state names. Any other value, negative ones included, gives
			// "Unknown".
			switch (stateGraphVertex.StateVal)
			{
				
				case 0:  return "Added";
				
				case 1:  return "Initial";
				
				case 2:  return "Modified";
				
				case 3:  return "Removed";
				
				case 4:  return "Void";
				
				default: return "Unknown";
				
			}
		}
		
		/// <summary> This method is responsible for generating the unique name for an 
		/// element which consists of its element type plus a mangled sequence
		/// number. This data attribute is used to associate references between
		/// multiple elements in the in-memory Document Object Model, and also
		/// simplifies the referencing process dramatically.
		/// </summary>
		private System.String generateShortName(IDataGraphVertex dataGraphVertex)
		{
			System.String strKeyName = vertexNameResolver.getVertexName(dataGraphVertex);
			System.String strElementName = strKeyName;
			
			// Tries key__0 first, then key__1, key__2 and so on. The first free slot is reserved
			// for this vertex. If the vertex is found already stored under a slot, that existing
			// name is returned. Example: two different vertices that both resolve to "T" get
			// "T__0" and "T__1".
			strElementName = strKeyName + IXmlTagNames_Fields.NAME_DELIMITER + "0";
			
			for (System.Int32 i = 1; mapNameVertex.containsKey(strElementName); strElementName = strKeyName + IXmlTagNames_Fields.NAME_DELIMITER + i, i++)
			{
				// Equals is used to identify the vertex, so two vertices that compare equal share
				// a single name.
				if (mapNameVertex.get(strElementName).Equals(dataGraphVertex))
					return strElementName;
			}
			mapNameVertex.put(strElementName, dataGraphVertex);
			return strElementName;
		}
		
		/// <summary> This method is a utility for creating an XML file represention of
		/// the in-memory Document Object Model
		/// </summary>
		public virtual void  generateXmlFile(System.String strFilename)
		{
			try
			{
				// If Save throws an exception other than XmlException, the writer is not closed.
				// Only XmlException is caught here, and it is only reported on standard error.
				System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(strFilename, System.Text.Encoding.UTF8);
				writer.Formatting = System.Xml.Formatting.Indented;
				doc.Save(writer);
				writer.Close();
			}
			catch (System.Xml.XmlException e)
			{
				System.Console.Error.WriteLine(e.Message);
			}
		}
		
		/// <summary> This method generates an HTML file from the current in-memory 
		/// Document Object Model using the stylesheet given in the stylesheetName
		/// argument. The argument which references the HTML file, should be a 
		/// fully qualified filename.
		/// </summary>
		public virtual void  generateHtmlFileUsingStylesheet(System.String htmlFilename, System.String stylesheetName)
		{
			System.Xml.Xsl.XslTransform xl = new System.Xml.Xsl.XslTransform();
			xl.Load(stylesheetName);
			System.Xml.XmlReader xr = new System.Xml.XmlNodeReader(doc);
			
			// The DOM is copied into an XPathDocument, and the transform runs on that copy.
			System.Xml.XPath.XPathDocument htmldoc = new System.Xml.XPath.XPathDocument(xr);
			
			System.Xml.XmlWriter xw = new System.Xml.XmlTextWriter(htmlFilename, System.Text.Encoding.UTF8);
			xl.Transform(htmldoc, null, xw);
			xw.Close();
		}
		
		// These are the ones that are used if the others are not used
		private IVertexNameResolver createDefaultVertexNameResolver()
		{
			return new AnonymousClassIVertexNameResolver(this);
		}
		
		private IVertexHandler createDefaultVertexHandler()
		{
			// This default handler defines no nestable types and no containers, so every vertex
			// ends up under the unrecognized vertices element.
			VertexHandler vertexHandler = new VertexHandler(doc);
			vertexHandler.defineUnrecognizedVerticesElementName(IXmlTagNames_Fields.UNRECOGNIZED_VERTICES_TAG);
			return vertexHandler;
		}
		
		/// <summary> Inner class used to record the parent vertex information contained
		/// in data model proper. 
		/// </summary>
		public class ProcessParentVertices : IDirectedGraphVertexConsumer
		{
			private void  InitBlock(XmlWriter enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private XmlWriter enclosingInstance;
			public XmlWriter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal IDirectedGraphVertex currentGraphVertex;
			internal System.Xml.XmlElement parentContainer;
			
			internal ProcessParentVertices(XmlWriter enclosingInstance, IDirectedGraphVertex currentGraphVertex, System.Xml.XmlElement parentContainer)
			{
				InitBlock(enclosingInstance);
				this.currentGraphVertex = currentGraphVertex;
				this.parentContainer = parentContainer;
			}
			
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				// Record Edge Information in a different way
				recordParent(directedGraphVertex);
			}
			
			private void  recordParent(IDirectedGraphVertex parentDirectedGraphVertex)
			{
				System.Xml.XmlElement elParent = Enclosing_Instance.doc.CreateElement(IXmlTagNames_Fields.PARENT_TAG);
				elParent.SetAttribute(IXmlTagNames_Fields.PARENT_NAME_ATTR, Enclosing_Instance.generateShortName((IDataGraphVertex) parentDirectedGraphVertex));
				// The ordinal stored on the edge from this parent to the current vertex becomes
				// parentOrdinalPosition.
				elParent.SetAttribute(IXmlTagNames_Fields.PARENT_POSITION_ATTR, parentDirectedGraphVertex.getValueOnEdgeTo(currentGraphVertex).ToString());
				parentContainer.AppendChild(elParent);
			}
		}
		
		/// <summary> Inner class used to record the adjacent child vertices of a
		/// vertex and to pass them on to the vertex handler.
		/// </summary>
		public class ProcessChildVertices : IDirectedGraphVertexConsumer
		{
			private void  InitBlock(IDataGraphVertex dataGraphVertex, XmlWriter enclosingInstance)
			{
				this.dataGraphVertex = dataGraphVertex;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataGraphVertex dataGraphVertex;
			private XmlWriter enclosingInstance;
			public XmlWriter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal System.Xml.XmlElement elParent;
			internal IDataGraphVertex parentDataGraphVertex;
			
			public ProcessChildVertices(IDataGraphVertex dataGraphVertex, XmlWriter enclosingInstance, System.Xml.XmlElement elParent)
			{
				InitBlock(dataGraphVertex, enclosingInstance);
				this.elParent = elParent;
				this.parentDataGraphVertex = dataGraphVertex;
			}
			
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				System.String strChildType = getElementType(directedGraphVertex);
				recordAdjacency(directedGraphVertex, strChildType);
				// Each adjacent vertex of a nestable type pops one element off the handler's
				// stack. If there is nothing left to pop, the traversal stops with
				// VertexHandlerBadNestingHierarchyException.
				Enclosing_Instance.vertexHandler.handleAdjacentVertex(strChildType, elParent);
			}
			
			private void  recordAdjacency(IDirectedGraphVertex directedGraphVertex, System.String strChildType)
			{
				System.Xml.XmlElement elAdjacency = Enclosing_Instance.doc.CreateElement(IXmlTagNames_Fields.ADJACENT_ELEMENT_TAG);
				elAdjacency.SetAttribute(IXmlTagNames_Fields.ADJACENT_TYPE_ATTR, strChildType);
				elAdjacency.SetAttribute(IXmlTagNames_Fields.ADJACENT_LINK_ATTR, Enclosing_Instance.generateShortName((IDataGraphVertex) directedGraphVertex));
				// Uses the first adjacentElements element found anywhere under this vertex's
				// element. At this point that is the one addVertex created, because nothing has
				// been nested yet.
				elParent.GetElementsByTagName(IXmlTagNames_Fields.ADJACENCIES_TAG).Item(0).AppendChild(elAdjacency);
			}
		}
		class AnonymousClassIStringPairConsumer : IStringPairConsumer
		{
			public AnonymousClassIStringPairConsumer(IDataGraphVertex dataGraphVertex, System.Xml.XmlElement elDataAttributes, XmlWriter enclosingInstance)
			{
				InitBlock(dataGraphVertex, elDataAttributes, enclosingInstance);
			}
			private void  InitBlock(IDataGraphVertex dataGraphVertex, System.Xml.XmlElement elDataAttributes, XmlWriter enclosingInstance)
			{
				this.dataGraphVertex = dataGraphVertex;
				this.elDataAttributes = elDataAttributes;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataGraphVertex dataGraphVertex;
			private System.Xml.XmlElement elDataAttributes;
			private XmlWriter enclosingInstance;
			public XmlWriter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStringPair(System.String strAttributeName, System.String strAttributeValue)
			{
				// The attribute name becomes the tag name, so a name that is not a valid XML name
				// throws an XmlException, which addVertex catches.
				System.Xml.XmlElement elAttribute = Enclosing_Instance.doc.CreateElement(strAttributeName); // This adds ANY tags that we might have missed
				// A null value gives an empty element. It still gets its modified flag.
				if (strAttributeValue != null)
				{
					Text valueNode = Enclosing_Instance.doc.CreateTextNode(strAttributeValue);
					elAttribute.AppendChild(valueNode);
				}
				elAttribute.SetAttribute(IXmlTagNames_Fields.MODIFIED_ATTR, dataGraphVertex.hasDataAttributeChanged(strAttributeName).ToString());
				elDataAttributes.AppendChild(elAttribute);
			}
		}
		class AnonymousClassIVertexNameResolver : IVertexNameResolver
		{
			public AnonymousClassIVertexNameResolver(XmlWriter enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(XmlWriter enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual System.String getVertexName(IDataGraphVertex dataGraphVertex)
			{
				// The default name is whatever ToString returns for the vertex.
				return dataGraphVertex.ToString();
			}
			private XmlWriter enclosingInstance;
			public XmlWriter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
	}
}
