/*
 * Typed ArrayList for CDropOff items: both Add overloads return the stored item, the parameterless
 * one after appending a new CDropOff, and the indexer casts each read back to CDropOff.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;
 
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CDropOffCollection : System.Collections.ArrayList {
        
        public CDropOff Add(CDropOff obj) {
            base.Add(obj);
            return obj;
        }
        
        public CDropOff Add()
        {
            return Add(new CDropOff());
        }

        public void Insert(int index, CDropOff obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(CDropOff obj) {
            base.Remove(obj);
        }
        
        public new CDropOff this[int index] {
            get {
                // Throws InvalidCastException if a non-CDropOff object was stored through an
                // inherited untyped member.
                return ((CDropOff)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
