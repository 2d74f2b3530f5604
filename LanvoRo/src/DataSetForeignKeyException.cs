/*
 * Holds the settings of one foreign key relation between a parent and a child table, named by
 * their table names: whether to skip it, and which System.Data accept/reject, delete and update
 * rules apply. The object has no behavior of its own, and each property is a plain get/set over
 * its backing field.
 */
using System.Data;

namespace LanvoRo
{
    public class DataSetForeignKeyException
    {
        private string _ParentTableName;
        private string _ChildTableName;
        private bool _Ignore;
        private AcceptRejectRule _AcceptRejectRule;
        private Rule _DeleteRule;
        private Rule _UpdateRule;

        public string ParentTableName
        {
            get { return _ParentTableName; }
            set { _ParentTableName = value; }
        }
        public string ChildTableName
        {
            get { return _ChildTableName; }
            set { _ChildTableName = value; }
        }
        public bool Ignore
        {
            get { return _Ignore; }
            set { _Ignore = value; }
        }
        public AcceptRejectRule AcceptRejectRule
        {
            get { return _AcceptRejectRule; }
            set { _AcceptRejectRule = value; }
        }
        public Rule DeleteRule
        {
            get { return _DeleteRule; }
            set { _DeleteRule = value; }
        }
        public Rule UpdateRule
        {
            get { return _UpdateRule; }
            set { _UpdateRule = value; }
        }

        /// <summary>
        /// New instances default all three rules to Cascade and Ignore to false, so a caller who
        /// sets only the table names gets a cascading relation.
        /// </summary>
        public DataSetForeignKeyException()
        {
            AcceptRejectRule = AcceptRejectRule.Cascade;
            DeleteRule = Rule.Cascade;
            UpdateRule = Rule.Cascade;

            Ignore = false;
        }
    }
}
