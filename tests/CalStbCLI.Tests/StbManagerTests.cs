using Xunit;

public class StbManagerTests
{
    [Fact]
    public void ManagerLifetime()
    {
        CCalStbManagerCLI mng = new CCalStbManagerCLI();
        Assert.NotNull(mng.GetRoot().GetCommon());
        Assert.NotNull(mng.GetRoot().GetModel());
        mng.Dispose();
        Assert.Null(mng.GetRoot());
        mng.Close();
    }

    [Fact]
    public void MinValueMapsToDblMin()
    {
        Assert.Equal(2.2250738585072014e-308, CCalStbManagerCLI.NormalizeMinValue(double.MinValue));
        Assert.Equal(-1.0, CCalStbManagerCLI.NormalizeMinValue(-1.0));
        Assert.True(CCalStbManagerCLI.IsDBLMIN(CCalStbManagerCLI.NormalizeMinValue(double.MinValue)));
        Assert.False(CCalStbManagerCLI.IsDBLMIN(double.Epsilon));
        Assert.False(CCalStbManagerCLI.IsDBLMIN(double.MinValue));
    }
}
