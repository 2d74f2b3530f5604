/*
 * Holds one pairing of a child field name with a parent field name, plus a field type and an
 * optional value, as plain settable properties.
 */
using System.Data.Odbc;
using System.Xml.Serialization;

namespace LanvoRo {
   public class LanvoRoRelation{

      string sFieldNameChild;
      string sFieldNameParent;
      PridalinFieldTypeEnum iFieldType;
      /// <summary>
      /// No constructor sets this, so Value stays null until a caller assigns it.
      /// </summary>
      object v;

      public string ChildFieldName {
         get { return this.sFieldNameChild; }
         set { this.sFieldNameChild = value; }
      }

      public string ParentFieldName {
         get { return this.sFieldNameParent; }
         set { this.sFieldNameParent = value; }
      }

      public PridalinFieldTypeEnum FieldType {
         get { return this.iFieldType; }
         set { this.iFieldType = value; }
      }

      public object Value {
         get { return this.v; }
         set { this.v = value; }
      }

      public LanvoRoRelation(string childFieldName, string parentFieldName, PridalinFieldTypeEnum fieldType) {
         this.ChildFieldName = childFieldName;
         this.ParentFieldName = parentFieldName;
         this.FieldType = fieldType;
      }

      /// <summary>
      /// The two-argument form delegates to the main constructor with STR as the field type.
      /// </summary>
      public LanvoRoRelation(string childFieldName, string parentFieldName)
         : this(childFieldName, parentFieldName, PridalinFieldTypeEnum.STR) {
      }
   }
}
