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
            var store = (PrimitiveType)storeType.EdmType;
            var edm = PrimitiveType.GetEdmPrimitiveType(store.PrimitiveTypeKind);
            Facet facet;
            switch (store.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    if (store.Name == "varchar" && storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int)
                        return TypeUsage.CreateStringTypeUsage(edm, true, false, (int)facet.Value);
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Decimal:
                    Facet scale;
                    if (storeType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte
                        && storeType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(edm, (byte)facet.Value, (byte)scale.Value);
                    return TypeUsage.CreateDecimalTypeUsage(edm);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            Facet facet;
            switch (kind)
            {
                case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(StoreType("int2"));
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(StoreType("int4"));
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(StoreType("bytea"), false);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(StoreType("timestamp"), null);
                case PrimitiveTypeKind.Decimal:
                    Facet scale;
                    if (edmType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte
                        && edmType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(StoreType("numeric"), (byte)facet.Value, (byte)scale.Value);
                    return TypeUsage.CreateDecimalTypeUsage(StoreType("numeric"));
                case PrimitiveTypeKind.String:
                    if (edmType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int)
                        return TypeUsage.CreateStringTypeUsage(StoreType("varchar"), true, false, (int)facet.Value);
                    return TypeUsage.CreateStringTypeUsage(StoreType("text"), true, false);
                default:
                    throw new NotSupportedException("No PostgreSQL type for " + kind);
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }
}
