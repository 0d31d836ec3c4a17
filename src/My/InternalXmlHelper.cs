/*
 * Supplies static LINQ to XML helpers: the get_ and set_ methods read or write the value or a
 * named attribute of the first element of a sequence, or of a single element. The namespace
 * helpers work as a pair: CreateNamespaceAttribute marks a namespace declaration with an
 * XNamespace annotation, and RemoveNamespaceAttributes later uses that mark to drop declarations
 * already in scope and move the rest into a shared list. The nested closure holds those lists so
 * the same removal can be applied element by element.
 */
namespace VCFs2CSV.My {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    sealed partial class InternalXmlHelper {
        
        /// <summary>
        /// The private constructor keeps outside callers from creating instances; every member is
        /// static.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private InternalXmlHelper() {
        }

        /// <summary>
        /// Returns the value of the first element only, or null for an empty sequence; the loop
        /// returns on its first pass, so later elements are never read.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static string get_Value(IEnumerable<XElement> source) {
            using (IEnumerator<XElement> enumerator = source.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    XElement e = enumerator.Current;
                    return e.Value;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Writes to the first element only; the break ends enumeration after one element, and an
        /// empty sequence is left untouched without error.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static void set_Value(IEnumerable<XElement> source, string value) {
            using (IEnumerator<XElement> enumerator = source.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    XElement e = enumerator.Current;
                    e.Value = value;
                    break;
                }
            }
        }
        
        /// <summary>
        /// The explicit string conversion of a missing attribute yields null, so both an empty
        /// sequence and an absent attribute give null.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static string get_AttributeValue(IEnumerable<XElement> source, XName name) {
            using (IEnumerator<XElement> enumerator = source.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    XElement e = enumerator.Current;
                    return ((string)(e.Attribute(name)));
                }
            }
            return null;
        }
        
        /// <summary>
        /// Adds, replaces or, for a null value, removes the attribute on the first element only.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static void set_AttributeValue(IEnumerable<XElement> source, XName name, string value) {
            using (IEnumerator<XElement> enumerator = source.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    XElement e = enumerator.Current;
                    e.SetAttributeValue(name, value);
                    break;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static string get_AttributeValue(XElement source, XName name) {
            return ((string)(source.Attribute(name)));
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static void set_AttributeValue(XElement source, XName name, string value) {
            source.SetAttributeValue(name, value);
        }
        
        /// <summary>
        /// A null value gives no attribute at all, since XElement ignores null content.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static XAttribute CreateAttribute(XName name, object value) {
            if ((value == null)) {
                return null;
            }
            return new XAttribute(name, value);
        }
        
        /// <summary>
        /// The annotation is the mark RemoveNamespaceAttributes looks for; declarations without it
        /// are never removed there.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static XAttribute CreateNamespaceAttribute(XName name, XNamespace ns) {
            XAttribute a = new XAttribute(name, ns.NamespaceName);
            a.AddAnnotation(ns);
            return a;
        }
        
        /// <summary>
        /// Dispatches on runtime type: an XElement goes to the element overload, any other
        /// IEnumerable to the sequence overload, and null or anything else is returned unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static object RemoveNamespaceAttributes(string[] inScopePrefixes, XNamespace[] inScopeNs, List<XAttribute> attributes, object obj) {
            if ((obj != null)) {
                XElement elem = obj as XElement;
                if ((elem != null)) {
                    return InternalXmlHelper.RemoveNamespaceAttributes(inScopePrefixes, inScopeNs, attributes, elem);
                }
                IEnumerable enumerable = obj as IEnumerable;
                if ((enumerable != null)) {
                    return InternalXmlHelper.RemoveNamespaceAttributes(inScopePrefixes, inScopeNs, attributes, enumerable);
                }
            }
            return obj;
        }
        
        /// <summary>
        /// Each annotated declaration is compared by prefix first against the in-scope pairs, then
        /// against declarations already collected in attributes; the first prefix match decides,
        /// removing it when the namespace is equal and keeping it otherwise. A declaration matched
        /// nowhere is removed and appended to attributes.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static XElement RemoveNamespaceAttributes(string[] inScopePrefixes, XNamespace[] inScopeNs, List<XAttribute> attributes, XElement e) {
            if ((e != null)) {
                XAttribute a = e.FirstAttribute;
                while ((a != null)) {
                    // Read before any removal, because a removed attribute is detached and no
                    // longer links to the rest.
                    XAttribute next = a.NextAttribute;
                    if (a.IsNamespaceDeclaration) {
                        XNamespace xmlns = a.Annotation<XNamespace>();
                        // For xmlns:p this is p; for a default declaration it is xmlns.
                        string prefix = a.Name.LocalName;
                        if ((xmlns != null)) {
                            if (((inScopePrefixes != null) 
                                        && (inScopeNs != null))) {
                                // The two arrays are read as parallel pairs sharing an index.
                                int fidx = (inScopePrefixes.Length - 1);
                                for (int i = 0; 
                                 (i <= fidx); 
                                i = (i + 1)) {
                                    string curPrefix = inScopePrefixes[i];
                                    XNamespace curNs = inScopeNs[i];
                                    if (prefix.Equals(curPrefix)) {
                                        if ((xmlns == curNs)) {
                                            a.Remove();
                                        }
                                        // Clearing a marks the declaration as decided, so no later
                                        // check touches it.
                                        a = null;
                                        break;
                                    }
                                }
                            }
                            if ((a != null)) {
                                if ((attributes != null)) {
                                    int fidx = (attributes.Count - 1);
                                    for (int i = 0; 
                                     (i <= fidx); 
                                    i = (i + 1)) {
                                        XAttribute att = attributes[i];
                                        string curPrefix = att.Name.LocalName;
                                        XNamespace curNs = att.Annotation<XNamespace>();
                                        if ((curNs != null)) {
                                            if (prefix.Equals(curPrefix)) {
                                                if ((xmlns == curNs)) {
                                                    a.Remove();
                                                }
                                                a = null;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Example: with p in scope as ns1, xmlns:p=ns1 is removed, xmlns:p=ns2
                            // stays, and xmlns:q=ns3 is removed here and added to attributes, so a
                            // later xmlns:q=ns3 on another element is just dropped.
                            if ((a != null)) {
                                a.Remove();
                                attributes.Add(a);
                            }
                        }
                    }
                    a = next;
                }
            }
            return e;
        }
        
        /// <summary>
        /// Captures the three arguments once; every call shares the same attributes list, so
        /// declarations moved out of one element suppress equal ones on later elements.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private sealed class RemoveNamespaceAttributesClosure {
            
            private readonly string[] m_inScopePrefixes;
            
            private readonly XNamespace[] m_inScopeNs;
            
            private readonly List<XAttribute> m_attributes;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal RemoveNamespaceAttributesClosure(string[] inScopePrefixes, XNamespace[] inScopeNs, List<XAttribute> attributes) {
                this.m_inScopePrefixes = inScopePrefixes;
                this.m_inScopeNs = inScopeNs;
                this.m_attributes = attributes;
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal XElement ProcessXElement(XElement elem) {
                return InternalXmlHelper.RemoveNamespaceAttributes(this.m_inScopePrefixes, this.m_inScopeNs, this.m_attributes, elem);
            }
            
            /// <summary>
            /// Only XElement values are processed; any other object passes through unchanged.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal object ProcessObject(object obj) {
                XElement e = obj as XElement;
                if ((e != null)) {
                    return InternalXmlHelper.RemoveNamespaceAttributes(this.m_inScopePrefixes, this.m_inScopeNs, this.m_attributes, e);
                }
                return obj;
            }
        }
    }
}
