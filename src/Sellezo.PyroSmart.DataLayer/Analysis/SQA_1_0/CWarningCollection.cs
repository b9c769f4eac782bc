/*
 * Typed ArrayList for CWarning items whose Add overloads hand back the item appended, a new
 * CWarning when none is passed, so callers can fill in its fields right away.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWarningCollection : System.Collections.ArrayList {
        
        public CWarning Add(CWarning obj) {
            base.Add(obj);
            return obj;
        }
        
        public CWarning Add()
        {
            return Add(new CWarning());
        }

        public void Insert(int index, CWarning obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(CWarning obj) {
            // Removes only the first element equal to obj and does nothing if none matches.
            base.Remove(obj);
        }
        
        public new CWarning this[int index] {
            get {
                return ((CWarning)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
