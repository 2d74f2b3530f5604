/*
 * An ordered list of sort criteria for a command. The data contract serializes it as
 * LanvoRo_OrdersBy, with each LanvoRo_OrderBy element named ordersby.
 */
namespace LanvoRo
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), CollectionDataContract(Name = "LanvoRo_OrdersBy", Namespace = "http://LanvoRo", ItemName = "ordersby")]
    public class LanvoRo_OrdersBy : List<LanvoRo_OrderBy>
    {
    }
}
