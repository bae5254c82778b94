/*
 * Encrypts and decrypts strings with AES-GCM, using a 256-bit key taken from configuration or an
 * environment variable at construction. Encrypt packs a random nonce, the authentication tag and
 * the ciphertext into one Base64 string. Decrypt splits that layout back apart. Both constructors
 * require at least 32 UTF-8 bytes and keep only the first 32, so the same configured string always
 * yields the same key.
 */
using Microsoft.Extensions.Configuration;

using System.Security.Cryptography;
using System.Text;

namespace ObreNo.Core.Primitives;
/// <summary>
/// 密钥加密工具（AES-GCM）
/// </summary>
public class SecretEncryptionService
{
    /// <summary>
    /// AES-256 密钥（取配置值 UTF-8 编码的前 32 字节）
    /// </summary>
    private readonly byte[] _key;

    /// <summary>
    /// 优先从 IConfiguration 的指定配置路径读取密钥，未配置时再读取环境变量。
    /// </summary>
    /// <param name="configuration">配置</param>
    /// <param name="configKey">配置路径，层级之间用 ":" 分隔。</param>
    /// <param name="envVarName">备用的环境变量名</param>
    public SecretEncryptionService(IConfiguration configuration, string configKey, string? envVarName = null)
    {
        // An empty configured string is not null, so the environment variable is not consulted and
        // the check below throws.
        var value = configuration[configKey]
            ?? (envVarName is not null ? Environment.GetEnvironmentVariable(envVarName) : null);

        if (string.IsNullOrWhiteSpace(value))
        {
            var sources = new List<string> { $"IConfiguration[\"{configKey}\"]" };
            if (envVarName is not null) sources.Add($"环境变量 {envVarName}");
            throw new InvalidOperationException($"加密密钥未配置。已尝试以下来源：{string.Join("、", sources)}。请至少配置一个 32 字节以上的强密钥。");
        }

        // 先算原始字节长度，再切片
        var raw = Encoding.UTF8.GetBytes(value);
        // The length counts UTF-8 bytes, not characters: a 40-character ASCII string gives 40
        // bytes and passes, and its first 32 bytes become the key.
        if (raw.Length < 32)
        {
            // 抛出异常时用原始长度，不要切片后回报
            throw new InvalidOperationException($"加密密钥长度不足（当前 {raw.Length} 字节），需要至少 32 字节。请配置更长的密钥字符串，推荐使用 OpenSSL rand -base64 32 生成。");
        }
        _key = raw[..32];
    }

    /// <summary>
    /// 由配置段创建：依次读取配置段的值、其 EncryptionKey 子项和环境变量。
    /// </summary>
    public SecretEncryptionService(IConfigurationSection section, string? envVarName = null)
    {
        // Lookup order is the section's own value, then its EncryptionKey child, then the
        // environment variable.
        var value = section.Value
            ?? section["EncryptionKey"]
            ?? (envVarName is not null ? Environment.GetEnvironmentVariable(envVarName) : null);

        if (string.IsNullOrWhiteSpace(value))
            throw new InvalidOperationException(
                $"加密密钥未配置。请设置 {section.Path} 或 {section.Path}:EncryptionKey，或环境变量 {envVarName}。");

        var raw = Encoding.UTF8.GetBytes(value);
        if (raw.Length < 32)
            throw new InvalidOperationException(
                $"加密密钥长度不足（当前 {raw.Length} 字节），需要至少 32 字节。");
        _key = raw[..32];
    }

    public string Encrypt(string plainText)
    {
        var src = Encoding.UTF8.GetBytes(plainText);
        // The tag size of 16 bytes must match the tag length that Decrypt slices.
        using var aes = new AesGcm(_key, AesGcm.TagByteSizes.MaxSize);
        var nonce = new byte[AesGcm.NonceByteSizes.MaxSize]; // 12 字节
        // A fresh random nonce per call means encrypting the same text twice produces different
        // outputs.
        RandomNumberGenerator.Fill(nonce);

        var cipher = new byte[src.Length];
        var tag = new byte[AesGcm.TagByteSizes.MaxSize]; // 16 字节
        aes.Encrypt(nonce, src, cipher, tag);

        // Layout is nonce (12) then tag (16) then ciphertext, so "abc" packs into 3 + 28 = 31
        // bytes, which is 44 Base64 characters.
        var packed = new byte[nonce.Length + tag.Length + cipher.Length];
        Buffer.BlockCopy(nonce, 0, packed, 0, nonce.Length);
        Buffer.BlockCopy(tag, 0, packed, nonce.Length, tag.Length);
        Buffer.BlockCopy(cipher, 0, packed, nonce.Length + tag.Length, cipher.Length);
        return Convert.ToBase64String(packed);
    }

    public string Decrypt(string cipherText)
    {
        // Invalid Base64 throws FormatException. Input shorter than 28 bytes makes the slices
        // below throw.
        var packed = Convert.FromBase64String(cipherText);
        var nonceLen = AesGcm.NonceByteSizes.MaxSize;
        var tagLen = AesGcm.TagByteSizes.MaxSize;

        var nonce = packed[..nonceLen];
        var tag = packed[nonceLen..(nonceLen + tagLen)];
        var cipher = packed[(nonceLen + tagLen)..];

        var plain = new byte[cipher.Length];
        using var aes = new AesGcm(_key, AesGcm.TagByteSizes.MaxSize);
        // Throws if the tag does not verify, for example when the data was produced with a
        // different key or altered.
        aes.Decrypt(nonce, cipher, tag, plain);
        return Encoding.UTF8.GetString(plain);
    }
}
