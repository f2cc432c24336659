/*
 * Tests the robot agent's request builders, which are given the temp folder, together with the
 * claim attribute parser, the database saves of their results and the widths of the EDI ISA header
 * fields. Claim parses one CLAIM element from attribute text. Count counts matching rows through
 * Ui.Scalar, so the tests check what was actually stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Agent = RobotAgent.Program;
using Xunit;

namespace DayCare.Tests
{
    /// <summary>
    /// The requests as the README's example joins them, then the claim rules.
    /// </summary>
    public class RobotTests
    {
        /// <summary>
        /// Temp folder passed to each agent call.
        /// </summary>
        static readonly string dir = Path.GetTempPath();

        static TCNClaim Claim(string attributes)
        {
            // XmlNodeType.Document parses the text as a whole document. The single Read moves the
            // reader onto the CLAIM element before ReadXml takes its attributes.
            XmlTextReader r = new XmlTextReader("<CLAIM " + attributes + "></CLAIM>", XmlNodeType.Document, null);
            r.Read();
            TCNClaim c = new TCNClaim();
            c.ReadXml(r);
            return c;
        }

        static long Count(string where, params object[] values)
        {
            // The where text is appended to the query unchanged, and values are bound to @p0, @p1
            // and so on.
            return Convert.ToInt64(Ui.Scalar("select count(*) from " + where, values));
        }

        [Fact]
        public void DistanceRoundTripsAndIsInsertedThenUpdated()
        {
            // The names contain an ampersand, an apostrophe and quotes, which must survive intact.
            // Sending the same pair twice must update the stored row rather than add a second one.
            Agent.Distance(dir, "7th & Elm", "St. Mary's \"Annex\"", "3 mi");
            DistanceRequest d = Agent.Distance(dir, "7th & Elm", "St. Mary's \"Annex\"", "4 mi");
            Assert.Equal("St. Mary's \"Annex\"", d.Dest);
            Assert.Equal(1, Count("map_distances where source = @p0", "7th & Elm"));
            // MapDistance.Get reads back the second value, 4 mi.
            Assert.Equal("4 mi", MapDistance.Get("7th & Elm", d.Dest).Info);
        }

        [Fact]
        public void ViewClaimsSavesTheAnswerAndLoadsItBackByDate()
        {
            // The answer holds three claims. The last one starts after the through date, so it
            // stays on the request but is not loaded back by date.
            ViewClaimsRequest v = Agent.ViewClaims(dir, "M200", new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), "<?xml version=\"1.0\"?><A>" +
                "<CLAIM tcn='5000000000100001' status='PAID' amount='$80.00' startDate='03/05/2025'/>" +
                "<CLAIM tcn='5000000000100002' status='DENIED' amount='$80.00' startDate='03/31/2025'></CLAIM>" +
                "<CLAIM tcn='5000000000100003' status='PAID' amount='$80.00' startDate='04/01/2025'></CLAIM></A>");
            Assert.Equal("M200", v.MemberID);
            Assert.Equal("03/31/2025", DTime.ToMMddyyyy(v.ThroughDate, "/"));
            Assert.Equal(3, v.Claims.Count);
            var loaded = Agent.LoadClaims(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            // LoadClaims selects claims by start date with both ends of the range included, so the
            // last-day claim loads and the next-month claim does not.
            Assert.Equal(new ulong[] { 5000000000100001, 5000000000100002 }, loaded.Select(c => c.TCN));
            Assert.All(loaded, c => Assert.Equal("M200", c.MemberID));
            // Text is tab-separated: an empty lead, the amount, the status and an empty field,
            // then the TCN and the start date, each followed by four spaces.
            Assert.Equal("\t80\tPAID\t\t5000000000100001    03/05/2025    ", loaded[0].Text);
        }

        [Fact]
        public void CreateClaimWritesTheClaimAttributes()
        {
            XmlDocument x = new XmlDocument();
            // Parses the request XML that CreateClaim builds, so the test can check the attributes
            // on its root element.
            x.LoadXml(Agent.CreateClaim(dir).Request.RequestXml);
            XmlElement e = x.DocumentElement;
            Assert.Equal("create_claim", e.GetAttribute("type"));
            Assert.Equal("O'Neil", e.GetAttribute("lastname"));
            // The account joins the member id and the birth date with a hyphen.
            Assert.Equal("M100-01/02/1950", e.GetAttribute("account"));
            Assert.Equal("F", e.GetAttribute("sex"));
            Assert.Equal("125.5", e.GetAttribute("amount"));
            Assert.Equal("11/03/2026", e.GetAttribute("fromDate"));
            // The diagnosis with a space is left out, but still counted.
            Assert.Equal("F03.90", e.GetAttribute("diagnosis1"));
            Assert.False(e.HasAttribute("diagnosis2"));
            Assert.Equal("I10", e.GetAttribute("diagnosis3"));
        }

        [Fact]
        public void VoidRoundTripsAndSavesItsClaims()
        {
            // The answer pairs the old TCN with a new one. The bracketed amount is stored as -10
            // under the new TCN.
            VoidClaimRequest v = Agent.VoidClaim(dir, 6000000000100001, "<A><CLAIM oldtcn='6000000000100001' tcn='6000000000100009' status='PAID' amount='$(10.00)' startDate='02/02/2025'></CLAIM></A>");
            Assert.Equal(6000000000100001UL, v.TCN);
            Assert.Equal("P1", v.ProviderId);
            // VoidedTCN is taken from the oldtcn attribute.
            Assert.Equal(6000000000100001UL, v.Claims[0].VoidedTCN);
            Assert.Equal(1, Count("claims where tcn = @p0 and amount = @p1", 6000000000100009, -10));
        }

        [Fact]
        public void EligibilityRoundTripsWithItsProviderAndSavesTheResult()
        {
            ViewEligibilityRequest e = Agent.Eligibility(dir, "M300", "P9", "Inactive");
            e.Save();
            // The request XML carries the member and provider as single-quoted attributes, and
            // Save stores the status row.
            Assert.Contains("memberID='M300' providerID='P9'", e.Request.RequestXml);
            Assert.Equal(1, Count("eligibility where member = @p0 and provider = @p1 and status = @p2", "M300", "P9", "Inactive"));
        }

        [Fact]
        public void CreateTaskQueuesANewTask()
        {
            WebRobotRequest r = new WebRobotRequest();
            // CreateTask queues the request file name for the provider with sort 3. The new task
            // row has status 0.
            Assert.True(r.CreateTask("P5", r.RequestFileName, 3));
            Assert.Equal(1, Count("tasks where provider = @p0 and sort = @p1 and status = @p2 and task = @p3", "P5", 3, 0, r.RequestFileName));
        }

        [Fact]
        public void IsaFieldsHaveTheirWidths()
        {
            EDI.Scheme s = new EDI.Scheme();
            // ISAValue takes a field number from 1 to 16 and cuts a 20-character input down to
            // that field's width.
            Assert.Equal(new[] { 2, 10, 2, 10, 2, 15, 2, 15, 6, 4, 1, 5, 9, 1, 1, 1 }, Enumerable.Range(1, 16).Select(i => s.ISAValue("12345678901234567890", i).Length));
            // Field 9 pads a short value on the left with zeros, so 42 becomes 000042.
            Assert.Equal("000042", s.ISAValue("42", 9));
            // Field 2 pads a short value on the right with spaces.
            Assert.Equal("ZZ        ", s.ISAValue("ZZ", 2));
            // Field 16 keeps only the first character.
            Assert.Equal(":", s.ISAValue(":>", 16));
        }

        [Fact]
        public void ClaimRulesFromTheAnswer()
        {
            // Digits 11-12 "31" give the unique TCN 100000 less.
            Assert.Equal(12345678903000001UL, Claim("tcn='12345678903100001'").UniqueTCN);
            // With 32 in digits 11 and 12, the unique TCN equals the TCN.
            Assert.Equal(12345678903200001UL, Claim("tcn='12345678903200001'").UniqueTCN);
            // Brackets make the amount negative, and the dollar sign and surrounding spaces are
            // dropped.
            Assert.Equal(-12.5f, Claim("amount='$(12.50)'").Amount);
            Assert.Equal(12.5f, Claim("amount=' $12.50 '").Amount);
            // The status checks ignore case.
            Assert.True(Claim("status='paid'").IsPaid);
            Assert.True(Claim("status='Denied'").IsDenied);
            Assert.True(Claim("status='to be paid'").IsToBePaid);
            Assert.False(Claim("status='PAID'").IsDenied);
            // A negative amount shows VOID in place of the status in Text.
            Assert.Equal("\t-12.5\tVOID\t\t7    01/02/2025    ", Claim("tcn='7' amount='$(12.50)' status='PAID' startDate='01/02/2025'").Text);
        }

        [Fact]
        public void FillTakesTheStatusOfTheSameTcnOnly()
        {
            TCNClaim c = Claim("tcn='7' status='TO BE PAID'");
            // Fill ignores a claim with another TCN, so TO BE PAID stays until a claim with the
            // same TCN brings PAID.
            c.Fill(Claim("tcn='8' status='DENIED'"));
            Assert.Equal("TO BE PAID", c.Status);
            c.Fill(Claim("tcn='7' status='PAID'"));
            Assert.Equal("PAID", c.Status);
        }

        [Fact]
        public void SaveReplacesTheRowWithTheSameTcn()
        {
            System.Data.IDbConnection conn = BillingDBUtils.OpenBillingConnection;
            Assert.True(Claim("tcn='7000000000100001' status='TO BE PAID' amount='$5.00'").Save(conn, null));
            // The second save with the same TCN replaces the first row, so group_concat finds a
            // single status.
            Assert.True(Claim("tcn='7000000000100001' status='PAID' amount='$5.00'").Save(conn, null));
            Assert.Equal("PAID", Ui.Scalar("select group_concat(status) from claims where tcn = @p0", 7000000000100001));
        }
    }
}
