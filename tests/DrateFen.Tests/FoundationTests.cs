/*
 * Checks the low-level helpers: Encrypt.encryptPassword, the reversible EncodePassword and
 * DecodePassword pair, and the field validators. Each validator failure is seen as one message box
 * captured by MessageBoxes.Capture.
 */
using System.Windows.Forms;
using DrateFen.BLL;
using DrateFen.Utils;
using Xunit;

namespace DrateFen.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void EncryptIsStableAndTellsPasswordsApart()
        {
            // The same input must give the same result, a one-character change must give a
            // different one, and the plain password must not appear in the result.
            Assert.Equal(Encrypt.encryptPassword("admin123"), Encrypt.encryptPassword("admin123"));
            Assert.NotEqual(Encrypt.encryptPassword("admin123"), Encrypt.encryptPassword("admin124"));
            Assert.DoesNotContain("admin123", Encrypt.encryptPassword("admin123"));
        }

        [Fact]
        public void ConnectionStringRoundTripsThroughEncoding()
        {
            string plain = "Data Source=127.0.0.1,1433;Initial Catalog=dratefen;User ID=sa;Password=sa;";
            // Encoding must change the text, and decoding must give back exactly the original.
            string encoded = ClsGeneral.EncodePassword(plain);
            Assert.NotEqual(plain, encoded);
            Assert.Equal(plain, ClsGeneral.DecodePassword(encoded));
        }

        [Fact]
        public void ValidationAcceptsGoodFieldsAndRefusesBadOnes()
        {
            Validation v = Validation.v;
            bool ok = true;
            // All four valid fields must pass without any message. Because && stops at the first
            // false, a message here comes from the first check that failed.
            Assert.Empty(MessageBoxes.Capture(() =>
                ok = v.EmailValidation(new TextBox { Text = "rph@pharmacy.com" })
                  && v.EmailValidation(new TextBox { Text = "rph@pharmacy.info" })
                  && v.ZipValidation(new TextBox { Text = "10001" })
                  && v.PhoneValidation(new MaskedTextBox { Text = "212-555-0100" })));
            Assert.True(ok);

            // Each invalid field shows exactly one message and returns false: an address with no
            // dot in its domain, a four-digit zip and a seven-digit phone.
            Assert.Single(MessageBoxes.Capture(() => ok = v.EmailValidation(new TextBox { Text = "rph@pharmacy" })));
            Assert.False(ok);
            Assert.Single(MessageBoxes.Capture(() => ok = v.ZipValidation(new TextBox { Text = "1000" })));
            Assert.False(ok);
            Assert.Single(MessageBoxes.Capture(() => ok = v.PhoneValidation(new MaskedTextBox { Text = "555-0100" })));
            Assert.False(ok);
        }
    }
}
