// Stand-in for PCLCrypto's hash providers, computed with System.Security.Cryptography.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum HashAlgorithm { Md5, Sha1, Sha256, Sha384, Sha512 }

    public interface IHashAlgorithmProvider
    {
        byte[] HashData(byte[] data);
    }

    public interface IHashAlgorithmProviderFactory
    {
        IHashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm);
    }

    public static class WinRTCrypto
    {
        public static IHashAlgorithmProviderFactory HashAlgorithmProvider { get; } = new Factory();

        private class Factory : IHashAlgorithmProviderFactory
        {
            public IHashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm) => new Provider(algorithm);
        }

        private class Provider : IHashAlgorithmProvider
        {
            private readonly HashAlgorithm _algorithm;

            public Provider(HashAlgorithm algorithm) { _algorithm = algorithm; }

            public byte[] HashData(byte[] data)
            {
                switch (_algorithm)
                {
                    case HashAlgorithm.Md5: return MD5.HashData(data);
                    case HashAlgorithm.Sha1: return SHA1.HashData(data);
                    case HashAlgorithm.Sha256: return SHA256.HashData(data);
                    case HashAlgorithm.Sha384: return SHA384.HashData(data);
                    case HashAlgorithm.Sha512: return SHA512.HashData(data);
                }
                throw new NotSupportedException();
            }
        }
    }
}
