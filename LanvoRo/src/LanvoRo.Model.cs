namespace LanvoRo.Model {
   /// <summary>
   /// branch of the company (act_branches and its actor)
   /// </summary>
   public class BranchDataModel {
      public int Id { get; set; }
      public string Code { get; set; }
      public string DisplayName { get; set; }
      public string Name { get; set; }
      public string ShortCode { get; set; }
      public string Currency { get; set; }
      public string CountryCode { get; set; }
      public string DpiCode { get; set; }
      public string CultureCode { get; set; }
      public string SmtpServerCode { get; set; }
   }

   /// <summary>
   /// department of a branch
   /// </summary>
   public class DepartmentDataModel {
      public string Code { get; set; }
      public string Name { get; set; }
      public string ShortCode { get; set; }
   }
}
