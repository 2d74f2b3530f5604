/*
 * A list of command items that the data contract serializes as a LanvoRo_CmdItems collection,
 * writing each element under the name items.
 */
namespace LanvoRo
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), CollectionDataContract(Name = "LanvoRo_CmdItems", Namespace = "http://LanvoRo", ItemName = "items")]
    public class LanvoRo_CmdItems : List<LanvoRo_CmdItem>
    {
    }
}
