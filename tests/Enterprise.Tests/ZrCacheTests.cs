/*
 * Exercises the domain-keyed cache: entries are told apart by domain and key. The loader overload
 * of Get calls its loader only on a miss and stores nothing when the loader returns null.
 */
using Xunit;
using ZrCache;

namespace Enterprise.Tests
{
    public class ZrCacheTests
    {
        [Fact]
        public void SetGetAndRemove()
        {
            Helper.Set(Domain.CK_Name_, "C01", "混凝土抗压");
            Assert.True(Helper.Exists(Domain.CK_Name_, "C01"));
            Assert.Equal("混凝土抗压", Helper.Get(Domain.CK_Name_, "C01"));
            // The same key under another domain is another entry.
            Assert.False(Helper.Exists(Domain.CK_TableName_, "C01"));

            Helper.Remove(Domain.CK_Name_, "C01");
            Assert.False(Helper.Exists(Domain.CK_Name_, "C01"));

            Helper.Set("user", "admin");
            Assert.True(Helper.Exists("user"));
            Assert.Equal("admin", Helper.Get("user"));
        }

        [Fact]
        public void GetLoadsOnceAndKeepsNoEmptyResult()
        {
            int loads = 0;
            // The first call misses and loads 7; the second finds it and never runs the loader
            // that would return 8, so loads stays 1.
            Assert.Equal(7, Helper.Get(Domain.Sample_Count_, "T1", () => { loads++; return (object)7; }));
            Assert.Equal(7, Helper.Get(Domain.Sample_Count_, "T1", () => { loads++; return (object)8; }));
            Assert.Equal(1, loads);

            Assert.Null(Helper.Get<string>(Domain.Sample_Count_, "T2", () => null));
            Assert.False(Helper.Exists(Domain.Sample_Count_, "T2"));
        }
    }
}
