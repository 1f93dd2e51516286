using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZeroItaTV.Tests
{
    public class ZappingTest
    {
        [Fact]
        public void IlPulsanteOpzioniApreEChiudeLAreaDelleOpzioni()
        {
            Aiuto.nuovacartella();
            Form1 f = Aiuto.avvia();
            f.button1.PerformClick();
            Zapping z = Application.OpenForms.OfType<Zapping>().Single();
            Assert.Equal(147, z.Size.Height);

            z.button6.PerformClick();
            Assert.True(Aiuto.aspetta(() => z.groupBox4.Enabled && z.Size.Height >= 437, 20));
            Assert.Equal(457, z.Size.Width);
            Assert.Equal(69, z.listBox1.Height);

            z.button6.PerformClick();
            Assert.True(Aiuto.aspetta(() => z.groupBox4.Enabled && z.Size.Height == 147, 20));
            Assert.Equal(17, z.listBox1.Height);
            z.Close();
            f.Close();
        }
    }
}
