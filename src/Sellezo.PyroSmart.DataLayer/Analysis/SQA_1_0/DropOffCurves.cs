/*
 * Wraps a CDropOffCollection so that its items serialize as repeated DropOffCurve elements
 * directly inside a DropOffCurves element, with no extra wrapper. Enumeration, indexing, Count,
 * Add, Clear and both Remove overloads all go through the lazily created DropOffCurveCollection,
 * so none of them meets a null list.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DropOffCurves", Namespace="SQA_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class DropOffCurves {
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CDropOff), ElementName="DropOffCurve", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
        public CDropOffCollection __DropOffCurveCollection;
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator member, letting COM clients iterate the
        /// curves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public IEnumerator GetEnumerator() {
            return DropOffCurveCollection.GetEnumerator();
        }
        
        public CDropOff Add(CDropOff obj) {
            return DropOffCurveCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CDropOff this[int index] {
            get { 
                return DropOffCurveCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get { 
                return DropOffCurveCollection.Count;
            }
        }
        
        public void Clear() {  
            DropOffCurveCollection.Clear();
        }
        
        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for a bad index before anything is
        /// removed; otherwise the removed item is returned.
        /// </summary>
        public CDropOff Remove(int index) {
            CDropOff item = DropOffCurveCollection[index];
            DropOffCurveCollection.Remove(item);
            return item;
        }
        
        /// <summary>
        /// Accepts any object and does nothing if no element equals it.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)DropOffCurveCollection).Remove(obj);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CDropOffCollection DropOffCurveCollection {
            get {
                if (__DropOffCurveCollection == null) {
                    __DropOffCurveCollection = new CDropOffCollection();
                }
                return __DropOffCurveCollection;
            }
            // Replacing the collection replaces the serialized contents; setting null yields an
            // empty list on the next access.
            set { __DropOffCurveCollection = value; }
        }
    }
}
