using Dorvania.DataContracts.Datasets;
using Dorvania.DataContracts.DataTypes;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    public class DataTypeTests
    {
        [Fact]
        public void NameHelperMapsTypesToNamesAndBack()
        {
            var helper = new DataTypeNameHelper();

            var name = helper.GetNameForDataType(typeof(Bill));

            Assert.Equal(typeof(Bill), helper.GetDataTypeFromName(name));
            Assert.Equal(typeof(Bill), helper.GetDataTypeFromInfo(helper.GetInfoForDataType(typeof(Bill))));
        }
    }
}
