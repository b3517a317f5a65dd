using System.Text;
using EvdeRo;
using Xunit;

// The config format of Resources/Config: JSON, one object, read by the core into string-key containers.
public class ConfigContainerTests
{
    static IStrKeyValueContainer Load(string json)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(json);
        CByteBuffer buffer = new CByteBuffer(bytes.Length);
        for (int i = 0; i < bytes.Length; i++)
            buffer.setByte(i, bytes[i]);
        IStrKeyValueContainer container = EvdeRoCore.getValueContainerManager().createStrKeyContainer();
        EvdeRoCore.loadStrKeyValueContainerFromBuffer(container, buffer.getMemory(), buffer.getSize());
        return container;
    }

    [Fact]
    public void BufferGivesIntsStringsAndNestedContainers_MissingKeysGiveEmptyValues()
    {
        IStrKeyValueContainer c = Load("{\"Id\": 7, \"Name\": \"Shop\", \"Platform\": {\"Id\": 1001, \"CpId\": \"42\"}, \"Levels\": {\"1\": 10, \"2\": 25}}");

        Assert.Equal(7, c.getInt("Id"));
        Assert.Equal("Shop", c.getString("Name"));
        IStrKeyValueContainer platform = c.getStrContainer("Platform");
        Assert.Equal(1001, platform.getInt("Id"));
        Assert.Equal("42", platform.getString("CpId"));
        Assert.Equal(25, c.getIntContainer("Levels").getInt(2));

        // Core.ReadPlatformConfig and FunctionOpenLevel test a missing section against null.
        Assert.Null(c.getStrContainer("Missing"));
        Assert.Equal(0, c.getInt("Missing"));
        Assert.Equal("", c.getString("Missing"));
        EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(c);
    }
}
