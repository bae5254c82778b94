/*
 * Tests a symmetric secret encryptor, which is built from an IConfiguration, a key path and,
 * optionally, the name of an environment variable to use when the configuration has no key.
 * Encrypt gives Base64 text, and Decrypt reverses it. The tests check the round trip, that
 * tampered input and wrong keys are rejected, the key length rule, and the order in which key
 * sources are read. Keys come from in-memory configuration and from environment variables that are
 * set per call.
 */
using System.Security.Cryptography;
using Microsoft.Extensions.Configuration;
using ObreNo.Core.Primitives;
using Xunit;

namespace ObreNo.Tests;

public class SecretEncryptionServiceTests
{
    private const string KeyA = "0123456789abcdef0123456789abcdef";
    private const string KeyB = "fedcba9876543210fedcba9876543210";

    /// <summary>
    /// Builds an in-memory configuration from key and value pairs, so each test states exactly
    /// which keys exist.
    /// </summary>
    private static IConfiguration Config(params (string Key, string Value)[] pairs)
        => new ConfigurationBuilder()
            .AddInMemoryCollection(pairs.Select(p => new KeyValuePair<string, string?>(p.Key, p.Value)))
            .Build();

    private static string NewVariable(string value)
    {
        // The "N" GUID format has no hyphens, so each call gets its own variable name and tests
        // can't read each other's values.
        var name = "OBRENO_TEST_KEY_" + Guid.NewGuid().ToString("N");
        Environment.SetEnvironmentVariable(name, value);
        return name;
    }

    [Fact]
    public void Decrypt_GivesBackTheText_AndEachEncryptionDiffers()
    {
        var service = new SecretEncryptionService(Config(("Secrets:Key", KeyA)), "Secrets:Key");

        var first = service.Encrypt("p@ss 密码");

        Assert.Equal("p@ss 密码", service.Decrypt(first));
        // Encrypting the same text again must give a different result, so two equal secrets can't
        // be matched by comparing their ciphertexts.
        Assert.NotEqual(first, service.Encrypt("p@ss 密码"));
    }

    [Fact]
    public void Decrypt_ThrowsForAWrongKeyOrAlteredCipherText()
    {
        var cipher = new SecretEncryptionService(Config(("K", KeyA)), "K").Encrypt("secret");
        var bytes = Convert.FromBase64String(cipher);
        // Flips the lowest bit of the last byte, so the ciphertext is still valid Base64 but its
        // content has been changed.
        bytes[^1] ^= 1;

        Assert.ThrowsAny<CryptographicException>(() => new SecretEncryptionService(Config(("K", KeyB)), "K").Decrypt(cipher));
        Assert.ThrowsAny<CryptographicException>(() => new SecretEncryptionService(Config(("K", KeyA)), "K").Decrypt(Convert.ToBase64String(bytes)));
    }

    [Fact]
    public void Constructor_FallsBackToTheEnvironment_AndRefusesMissingOrShortKeys()
    {
        var cipher = new SecretEncryptionService(Config(("K", KeyA)), "K").Encrypt("secret");

        // The configuration is empty, so the key can only come from the environment variable named
        // by the third argument.
        Assert.Equal("secret", new SecretEncryptionService(Config(), "K", NewVariable(KeyA)).Decrypt(cipher));
        Assert.Throws<InvalidOperationException>(() => new SecretEncryptionService(Config(), "K", NewVariable("")));
        // KeyA has 32 characters, and the first 31 of them are rejected.
        Assert.Throws<InvalidOperationException>(() => new SecretEncryptionService(Config(("K", KeyA[..31])), "K"));
        // Only 11 characters, yet this must not throw, so the length rule is not a character
        // count; in UTF-8 each of these characters takes three bytes, 33 in all.
        new SecretEncryptionService(Config(("K", new string('密', 11))), "K");
    }

    [Fact]
    public void SectionConstructor_ReadsTheValueThenEncryptionKeyThenTheEnvironment()
    {
        var cipher = new SecretEncryptionService(Config(("K", KeyA)), "K").Encrypt("secret");

        // The section has both its own value (KeyA) and an EncryptionKey child (KeyB), and
        // decryption below needs KeyA, so the value takes priority.
        var fromValue = new SecretEncryptionService(Config(("S", KeyA), ("S:EncryptionKey", KeyB)).GetSection("S"));
        // The child KeyA has to be chosen over the environment's KeyB.
        var fromChild = new SecretEncryptionService(Config(("S:EncryptionKey", KeyA)).GetSection("S"), NewVariable(KeyB));
        var fromEnvironment = new SecretEncryptionService(Config().GetSection("S"), NewVariable(KeyA));

        Assert.Equal("secret", fromValue.Decrypt(cipher));
        Assert.Equal("secret", fromChild.Decrypt(cipher));
        Assert.Equal("secret", fromEnvironment.Decrypt(cipher));
        Assert.Throws<InvalidOperationException>(() => new SecretEncryptionService(Config().GetSection("S")));
        // A 31-character value is rejected even though the section has nothing else to offer.
        Assert.Throws<InvalidOperationException>(() => new SecretEncryptionService(Config(("S", KeyA[..31])).GetSection("S")));
    }
}
