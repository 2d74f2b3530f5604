/*
 * Builds branch and department model objects from a database DataRow, copying named columns onto
 * properties inherited from the base model types.
 */
using System.Data;
using LanvoRo.Model;

namespace LanvoRo {
   public class BranchDataModelEx : BranchDataModel {

      public BranchDataModelEx() {
         // Without a row, the Id is set to -1 rather than left at its default.
         this.Id = -1;
      }

      public BranchDataModelEx(DataRow row) {
         this.Id = row.AsInt("act_actor_id");
         this.Code = row.AsString("act_internal_reference");
         this.DisplayName = row.ValueString("br_display_name", "");
         this.Name = row.AsString("adr_complete_name");
         this.ShortCode = row.ValueString("br_short_code", "");
         this.Currency = row.ValueString("br_currency_code", "");
         this.CountryCode = row.ValueString("adr_country_code", "");
         this.DpiCode = row.ValueString("adr_dpi_code", "");

         // Culture and SMTP server codes are assigned only when their columns are non-null, so a
         // null column leaves whatever value the base model gave them.
         if (!row.IsNull("br_culture_code")) {
            this.CultureCode = row.AsString("br_culture_code");
         }
         if (!row.IsNull("br_smtpserver_code")) {
            this.SmtpServerCode = row.AsString("br_smtpserver_code");
         }
      }

   }

   public class DepartmentDataModelEx : DepartmentDataModel {

      public DepartmentDataModelEx(DataRow row) {
         this.Code = row.AsString("brdep_department_code");
         this.Name = row.AsString("brdep_lx");
         this.ShortCode = row.ValueString("brdep_short_code", "");
      }
   }


}
