/*
 * Declares a helper class with no state or behaviour beyond a parameterless constructor.
 */
using System.Collections.Concurrent;
using System.Data.SqlClient;
using FastSerializer;
using NLog;
using LanvoRo;

namespace Pridalin
{
    class ActorsHelpers
    {
        public ActorsHelpers() { }
    }
}
