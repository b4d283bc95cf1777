/*
 * Creates RecordOperation before PvpManager and sends Start by hand. Random results are sampled 40
 * times for each check. EncryptedPlayerPrefs is static, so the chapterBUnlock key set here stays
 * set for the rest of the run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PvpManagerTests
{
    RecordOperation record = new GameObject().AddComponent<RecordOperation>();
    PvpManager pvp = new GameObject().AddComponent<PvpManager>();

    public PvpManagerTests()
    {
        pvp.SendMessage("Start", SendMessageOptions.RequireReceiver);
    }

    [Fact]
    public void RandomNameJoinsTwoOrThreeListWords()
    {
        for (int i = 0; i < 40; i++)
            Assert.Matches("^([A-Z][a-z]+){2,3}$", pvp.RandomName());
    }

    void AssertRecords(int first, int last)
    {
        for (int i = 0; i < 40; i++)
        {
            pvp.SetRecordRoleData();
            // The folder should be PVP/Record followed by a number, and the range check on that
            // number is inclusive.
            Assert.InRange(int.Parse(pvp.GetRecordDir().Substring("PVP/Record".Length)), first, last);
            Assert.NotNull(pvp.GetRecordRoleData());
        }
    }

    [Fact]
    public void SetRecordRoleDataFollowsTheLastUnlockedChapter()
    {
        pvp.chapterIds = new List<string> { "chapterA", "chapterB" };
        // With no chapter unlocked, records 1 to 4 are expected. Unlocking chapterB, the last id,
        // should move the range to 6 to 15, and testRecord should switch the folder to plain PVP.
        AssertRecords(1, 4);

        EncryptedPlayerPrefs.SetInt("chapterBUnlock", 1);
        AssertRecords(6, 15);

        record.testRecord = true;
        pvp.SetRecordRoleData();
        Assert.Equal("PVP", pvp.GetRecordDir());
        Assert.NotNull(pvp.GetRecordRoleData());
    }
}
