// Stand-in written for this project: the provider manifest of the EF6 PostgreSQL provider (see
// PgProviderServices.cs). It knows the store types that the maps name and maps them to and from EDM.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace PgEf6
{
    public sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "PostgreSQL";

        /// <summary>
        /// Declares only int2, int4, numeric, varchar, text, timestamp, date and bytea; a complete
        /// EF6 PostgreSQL provider manifest also lists types such as bool, int8, float8 and uuid.
        /// </summary>
        const string Xml =
@"<?xml version='1.0' encoding='utf-8'?>
<ProviderManifest Namespace='PostgreSQL' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
  <Types>
    <Type Name='int2' PrimitiveTypeKind='Int16' />
    <Type Name='int4' PrimitiveTypeKind='Int32' />
    <Type Name='numeric' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='1000' DefaultValue='28' Constant='false' />
        <Scale Minimum='0' Maximum='1000' DefaultValue='8' Constant='false' />
      </FacetDescriptions>
    </Type>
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
        <Precision Minimum='0' Maximum='0' DefaultValue='0' Constant='true' />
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

        public PgProviderManifest() : base(XmlReader.Create(new StringReader(Xml)))
        {
        }

        PrimitiveType StoreType(string name)
        {
            return GetStoreTypes().First(t => t.Name == name);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return Like(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind), storeType);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            switch (kind)
            {
                case PrimitiveTypeKind.Int16: return Like(StoreType("int2"), edmType);
                case PrimitiveTypeKind.Int32: return Like(StoreType("int4"), edmType);
                case PrimitiveTypeKind.Binary: return Like(StoreType("bytea"), edmType);
                case PrimitiveTypeKind.DateTime: return Like(StoreType("timestamp"), edmType);
                case PrimitiveTypeKind.Decimal: return Like(StoreType("numeric"), edmType);
                case PrimitiveTypeKind.String:
                    return Like(StoreType(edmType.Facets["MaxLength"].Value is int ? "varchar" : "text"), edmType);
                default:
                    // Boolean, Int64, Double, Guid and other kinds throw here; a complete provider
                    // maps them to bool, int8, float8, uuid and so on.
                    throw new NotSupportedException("No PostgreSQL type for " + kind);
            }
        }

        // The type with the length, precision and scale that the other one has.
        static TypeUsage Like(PrimitiveType type, TypeUsage other)
        {
            Facet facet, scale;
            switch (type.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    if (type.Name != "text" && other.EdmType.Name != "text"
                        && other.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int)
                        return TypeUsage.CreateStringTypeUsage(type, true, false, (int)facet.Value);
                    return TypeUsage.CreateStringTypeUsage(type, true, false);
                case PrimitiveTypeKind.Decimal:
                    if (other.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte
                        && other.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(type, (byte)facet.Value, (byte)scale.Value);
                    return TypeUsage.CreateDecimalTypeUsage(type);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(type, false);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(type, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(type);
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Throws for every request, so store schema definition and mapping are unavailable; a
            // complete provider returns them as XML.
            throw new NotSupportedException(informationType);
        }
    }
}
