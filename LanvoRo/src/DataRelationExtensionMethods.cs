using System.Data;

namespace LanvoRo
{
    /// <summary>
    ///   DataRelation dataTable extensions
    /// </summary>
    public static class DataRelationExtensionMethods
    {
        /// <summary>
        ///   Set the default ChildKeyConstraint rules
        ///   AcceptRejectRule = Cascade
        ///   DeleteRule = Cascade
        ///   UpdateRule = Cascade
        /// </summary>
        /// <param name="dataRelation"> </param>
        public static void SetChildKeyConstraintRules(this DataRelation dataRelation,
            AcceptRejectRule acceptRejectRule = AcceptRejectRule.Cascade,
            Rule deleteRule = Rule.Cascade,
            Rule updateRule = Rule.Cascade)
        {
            // ChildKeyConstraint is null when the relation was created without constraints, and
            // then nothing changes. The defaults cascade deletes, key changes and
            // AcceptChanges/RejectChanges from parent rows to their children.
            if (dataRelation.ChildKeyConstraint != null)
            {
                dataRelation.ChildKeyConstraint.AcceptRejectRule = acceptRejectRule;
                dataRelation.ChildKeyConstraint.DeleteRule = deleteRule;
                dataRelation.ChildKeyConstraint.UpdateRule = updateRule;
            }
        }

        /// <summary>
        ///   Remove child key constraint, if exists
        ///   This method is useful when the daa row is partial <see cref="DataTableExtensionMethods.PurgeCloneFromParent" />
        /// </summary>
        /// <param name="dataRelation"> </param>
        public static void RemoveChildKeyConstraint(this DataRelation dataRelation)
        {
            if (dataRelation.ChildKeyConstraint != null)
            {
                // The constraint is removed from the child table by name. The Contains check makes
                // a repeated call do nothing instead of throwing.
                DataTable childTable = dataRelation.ChildKeyConstraint.Table;
                string constraintName = dataRelation.ChildKeyConstraint.ConstraintName;
                if (childTable.Constraints.Contains(constraintName))
                    childTable.Constraints.Remove(constraintName);
            }
        }
    }
}
