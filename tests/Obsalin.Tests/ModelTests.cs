/*
 * Four independent facts are checked here. SetData must keep the caller's own lists and set
 * LastUpdate. A nested seller-profile JSON must map onto OlxUser. DecryptRSA must reverse an
 * encryption made with an XML key pair. GetBetween must find its delimiters or return empty.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests;

public class ModelTests
{
    [Fact]
    public void SetDataKeepsTheCallersListsAndStampsLastUpdate()
    {
        AppSession session = new AppSession("ma", "opensooq", new AppSettings());
        // Starting from MinValue means the one-minute check below can only pass if SetData wrote a
        // fresh time.
        session.LastUpdate = DateTime.MinValue;
        List<Lead> results = [];
        List<Log> logs = [];

        session.SetData(results, logs);
        // The item is added after SetData, so Results having one item proves the session holds the
        // same list, not a copy.
        results.Add(new Lead());

        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Single(session.Results);
        Assert.True(DateTime.UtcNow - session.LastUpdate < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void SellerProfileDeserializes()
    {
        string json = @"{""data"":{""id"":42,""name"":""Karim"",""is_business"":true,""phone"":""0612345678"",
            ""images"":[{""id"":9000000001,""external_id"":""x1"",""height"":480,""url"":""https://img/x1""}],
            ""showroom_address"":{""Pincode"":""20000"",""city"":""Casablanca"",""latitude"":""33.57""}}}";

        OlxUserData data = JsonConvert.DeserializeObject<OlxUser>(json).data;

        Assert.Equal(42, data.id);
        Assert.True(data.is_business);
        // 9000000001 is above int.MaxValue (2147483647), so this passes only if the image id is a
        // 64-bit field.
        Assert.Equal(9000000001L, data.images[0].id);
        Assert.Equal("https://img/x1", data.images[0].url);
        Assert.Equal("Casablanca", data.showroom_address.city);
        Assert.Equal("33.57", data.showroom_address.latitude);
    }

    [Fact]
    public void DecryptRSAWithAnXmlKey()
    {
        using RSACryptoServiceProvider rsa = new(1024);
        // A fresh 1024-bit pair encrypts with PKCS#1 v1.5 (false), the padding DecryptRSA uses.
        // Arabic text checks that UTF-8 survives the round trip.
        string text = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("كلمة السر"), false));

        // ToXmlString(true) includes the private parameters, which decryption needs.
        Assert.Equal("كلمة السر", text.DecryptRSA(rsa.ToXmlString(true)));
    }

    [Fact]
    public void GetBetweenFindsTheTextOrGivesEmpty()
    {
        // In the first case "(" is at index 0 and the next ")" is at index 5, giving "+212". The
        // second has no "(" and the third has no ")", so both give "".
        Assert.Equal("+212", StringHelper.GetBetween("(+212) 6xx (x)", "(", ")"));
        Assert.Equal("", StringHelper.GetBetween("+212 6xx", "(", ")"));
        Assert.Equal("", StringHelper.GetBetween("(+212 6xx", "(", ")"));
    }
}
