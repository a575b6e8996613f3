// Stand-in EF6 provider for PostgreSQL (no EntityFramework6.Npgsql here): the provider manifest.
// It offers the store types the model's ssdl uses and maps them to and from EDM primitive types.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace Hopscotch.Stubs.EntityFramework
{
    internal sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string Xml =
@"<?xml version='1.0' encoding='utf-8'?>
<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
  <Types>
    <Type Name='bool' PrimitiveTypeKind='Boolean' />
    <Type Name='int2' PrimitiveTypeKind='Int16' />
    <Type Name='int4' PrimitiveTypeKind='Int32' />
    <Type Name='int8' PrimitiveTypeKind='Int64' />
    <Type Name='float4' PrimitiveTypeKind='Single' />
    <Type Name='float8' PrimitiveTypeKind='Double' />
    <Type Name='numeric' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='1000' DefaultValue='28' Constant='false' />
        <Scale Minimum='0' Maximum='1000' DefaultValue='8' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='uuid' PrimitiveTypeKind='Guid' />
    <Type Name='varchar' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='10485760' DefaultValue='10485760' Constant='false' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='text' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength DefaultValue='1073741823' Constant='true' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='timestamp' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions>
        <Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='date' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions>
        <Precision DefaultValue='0' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='time' PrimitiveTypeKind='Time'>
      <FacetDescriptions>
        <Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='bytea' PrimitiveTypeKind='Binary'>
      <FacetDescriptions>
        <MaxLength DefaultValue='1073741823' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
  </Types>
  <Functions />
</ProviderManifest>";

        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(Xml)))
        {
        }

        /// <summary>Store type (as the ssdl names it) to the EDM type with the same facets.</summary>
        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            // Names are lowercased and looked up in the types listed above, and any other name
            // throws. The EntityFramework6.Npgsql manifest also knows types such as timestamptz,
            // interval and json, which this stub rejects.
            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edm;
            if (!StoreTypeNameToEdmPrimitiveType.TryGetValue(name, out edm))
                throw new ArgumentException("Unknown PostgreSQL store type: " + name);
            switch (name)
            {
                case "varchar":
                    int? max = IntFacet(storeType, MaxLengthFacetName);
                    return max.HasValue ? TypeUsage.CreateStringTypeUsage(edm, true, false, max.Value)
                                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "bytea":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "numeric":
                    int? p = IntFacet(storeType, PrecisionFacetName), s = IntFacet(storeType, ScaleFacetName);
                    return p.HasValue ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)Math.Min(p.Value, 38), (byte)(s ?? 0))
                                      : TypeUsage.CreateDecimalTypeUsage(edm);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        /// <summary>EDM type to the store type a column or parameter of it gets.</summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
                throw new ArgumentException("Not a primitive type: " + edmType);
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    int? max = IntFacet(edmType, MaxLengthFacetName);
                    return max.HasValue ? TypeUsage.CreateStringTypeUsage(Store("varchar"), true, false, max.Value)
                                        : TypeUsage.CreateStringTypeUsage(Store("text"), true, false);
                case PrimitiveTypeKind.Decimal:
                    int? p = IntFacet(edmType, PrecisionFacetName), s = IntFacet(edmType, ScaleFacetName);
                    return p.HasValue ? TypeUsage.CreateDecimalTypeUsage(Store("numeric"), (byte)p.Value, (byte)(s ?? 0))
                                      : TypeUsage.CreateDecimalTypeUsage(Store("numeric"));
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(Store("bytea"), false);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(Store("timestamp"), null);
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(Store("time"), null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(Store(StoreTypeName(primitive.PrimitiveTypeKind)));
            }
        }

        /// <summary>The PostgreSQL type name for values of an EDM primitive kind (used in casts too).</summary>
        internal static string StoreTypeName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Time: return "time";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: throw new NotSupportedException("The PostgreSQL stand-in provider has no store type for " + kind);
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every request for store schema information throws here. The EntityFramework6.Npgsql
            // manifest returns its store schema definition and mapping instead, which
            // database-first tooling reads.
            throw new ProviderIncompatibleException("The PostgreSQL stand-in provider has no store schema information (" + informationType + ").");
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        public override bool SupportsInExpression()
        {
            return true;
        }

        private PrimitiveType Store(string name)
        {
            return StoreTypeNameToStorePrimitiveType[name];
        }

        private static int? IntFacet(TypeUsage type, string facetName)
        {
            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet) && !facet.IsUnbounded && facet.Value != null)
                return Convert.ToInt32(facet.Value);
            return null;
        }
    }
}
