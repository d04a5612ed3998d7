using System;
using System.Text;
using Xunit;

// Crypt as the login code uses it: key exchange (AccountAuth, SConnectScoket), DES framing of
// game packets (SocketDriver), token signature hmac64(hashkey(content), des_key) (ContrastToken).
public class CryptTests
{
    [Fact]
    public void BothSidesOfTheKeyExchangeShareTheDesKey()
    {
        byte[] clientKey = Crypt.randomkey(), serverKey = Crypt.randomkey();
        byte[] secret = Crypt.dhsecret(Crypt.dhexchange(serverKey), clientKey);
        Assert.Equal(secret, Crypt.dhsecret(Crypt.dhexchange(clientKey), serverKey));

        foreach (int n in new[] { 0, 7, 8, 13 })
        {
            byte[] text = Encoding.ASCII.GetBytes(new string('x', n));
            byte[] sealedText = Crypt.desencode(secret, text);
            Assert.Equal(n / 8 * 8 + 8, sealedText.Length);
            Assert.Equal(text, Crypt.desdecode(secret, sealedText));
        }
    }

    [Fact]
    public void DesAndHashesGiveTheirKnownValues()
    {
        byte[] sealedText = Crypt.desencode(Convert.FromHexString("133457799BBCDFF1"), Convert.FromHexString("0123456789ABCDEF"));
        Assert.Equal("85E813540F0AB405", Convert.ToHexString(sealedText, 0, 8)); // DES test vector; padding block follows
        Assert.Equal("05150000A7C6674E", Convert.ToHexString(Crypt.hashkey(""))); // djb 5381, js 1315423911

        byte[] key = Encoding.ASCII.GetBytes("des4key8");
        byte[] sig = Crypt.hmac64(Crypt.hashkey("MQ==@Z2FtZTE=#Mg==:1"), key);
        Assert.Equal(sig, Crypt.hmac64(Crypt.hashkey("MQ==@Z2FtZTE=#Mg==:1"), key));
        Assert.NotEqual(sig, Crypt.hmac64(Crypt.hashkey("MQ==@Z2FtZTE=#Mg==:2"), key));
        Assert.NotEqual(sig, Crypt.hmac64(Crypt.hashkey("MQ==@Z2FtZTE=#Mg==:1"), Encoding.ASCII.GetBytes("des4key9")));
    }
}
