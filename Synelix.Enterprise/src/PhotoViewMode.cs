/*
 * Lists photo view modes as an enum, with Large valued zero.
 */
using System.Data.SqlClient;

using Synelix.Enterprise;

namespace Synelix.Enterprise
{
    public enum PhotoViewMode
    {
        Large,
        Big,
        Normal,
        Small,
        Horizontal,
        Vertical,
        Custom
    }
}
