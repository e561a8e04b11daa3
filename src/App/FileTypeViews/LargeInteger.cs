using System;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;

namespace App.FileTypeViews
{
    /// <summary>
    /// The non-negative numbers of RsaCrypto, read from and written to big-endian bytes. The
    /// arithmetic is System.Numerics.BigInteger's.
    /// </summary>
    internal class LargeInteger
    {
        private readonly BigInteger value;

        private LargeInteger(BigInteger value)
        {
            this.value = value;
        }

        internal LargeInteger(byte[] bigEndianBytes)
        {
            // BigInteger reads little-endian two's complement, so the bytes are reversed and a zero
            // high byte keeps the number positive.
            value = new BigInteger(bigEndianBytes.Reverse().Concat(new byte[] { 0 }).ToArray());
        }

        public static implicit operator LargeInteger(int value)
        {
            return new LargeInteger(new BigInteger(value));
        }

        public static LargeInteger operator -(LargeInteger left, LargeInteger right)
        {
            return new LargeInteger(left.value - right.value);
        }

        public static LargeInteger operator *(LargeInteger left, LargeInteger right)
        {
            return new LargeInteger(left.value * right.value);
        }

        public static bool operator <(LargeInteger left, LargeInteger right)
        {
            return left.value < right.value;
        }

        public static bool operator >(LargeInteger left, LargeInteger right)
        {
            return left.value > right.value;
        }

        public static bool operator <=(LargeInteger left, LargeInteger right)
        {
            return left.value <= right.value;
        }

        public static bool operator >=(LargeInteger left, LargeInteger right)
        {
            return left.value >= right.value;
        }

        public static bool operator ==(LargeInteger left, LargeInteger right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(LargeInteger left, LargeInteger right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            LargeInteger other = obj as LargeInteger;
            return !ReferenceEquals(other, null) && value == other.value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        internal LargeInteger Gcd(LargeInteger other)
        {
            return new LargeInteger(BigInteger.GreatestCommonDivisor(value, other.value));
        }

        internal LargeInteger ModPow(LargeInteger exponent, LargeInteger modulus)
        {
            return new LargeInteger(BigInteger.ModPow(value, exponent.value, modulus.value));
        }

        /// <summary>
        /// The x with value * x = 1 modulo the modulus, by the extended Euclidean algorithm; throws
        /// when the two numbers share a factor.
        /// </summary>
        internal LargeInteger ModInverse(LargeInteger modulus)
        {
            BigInteger remainder = modulus.value, nextRemainder = value % modulus.value;
            BigInteger coefficient = 0, nextCoefficient = 1;
            while (nextRemainder != 0)
            {
                BigInteger quotient = remainder / nextRemainder;
                BigInteger swap = nextRemainder;
                nextRemainder = remainder - quotient * nextRemainder;
                remainder = swap;
                swap = nextCoefficient;
                nextCoefficient = coefficient - quotient * nextCoefficient;
                coefficient = swap;
            }
            if (remainder != 1)
                throw new ArithmeticException();
            return new LargeInteger(coefficient < 0 ? coefficient + modulus.value : coefficient);
        }

        internal byte[] GetBytes()
        {
            byte[] bytes = value.ToByteArray();
            int length = bytes.Length;
            // Drops the sign byte that a set high bit adds, but keeps one byte for zero.
            if (length > 1 && bytes[length - 1] == 0)
                length--;
            return bytes.Take(length).Reverse().ToArray();
        }

        /// <summary>
        /// A random number of exactly the given bits that passes the given number of Miller-Rabin
        /// rounds.
        /// </summary>
        internal static LargeInteger GenPseudoPrime(int bits, int confidence, RandomNumberGenerator random)
        {
            byte[] bytes = new byte[bits / 8 + 1];
            BigInteger topBit = BigInteger.One << (bits - 1);
            while (true)
            {
                random.GetBytes(bytes);
                bytes[bytes.Length - 1] = 0;
                BigInteger candidate = (new BigInteger(bytes) % topBit) | topBit | BigInteger.One;
                if (IsProbablePrime(candidate, confidence, random))
                    return new LargeInteger(candidate);
            }
        }

        private static bool IsProbablePrime(BigInteger number, int rounds, RandomNumberGenerator random)
        {
            if (number < 4)
                return number == 2 || number == 3;
            if (number.IsEven)
                return false;

            // number - 1 = oddPart * 2^twos
            BigInteger oddPart = number - 1;
            int twos = 0;
            while (oddPart.IsEven)
            {
                oddPart >>= 1;
                twos++;
            }

            byte[] bytes = new byte[number.ToByteArray().Length + 1];
            for (int round = 0; round < rounds; round++)
            {
                BigInteger witness;
                do
                {
                    random.GetBytes(bytes);
                    bytes[bytes.Length - 1] = 0;
                    witness = new BigInteger(bytes) % number;
                }
                while (witness < 2 || witness > number - 2);

                BigInteger x = BigInteger.ModPow(witness, oddPart, number);
                bool passed = x == 1 || x == number - 1;
                for (int square = 1; square < twos && !passed; square++)
                {
                    x = BigInteger.ModPow(x, 2, number);
                    passed = x == number - 1;
                }
                if (!passed)
                    return false;
            }
            return true;
        }
    }
}
