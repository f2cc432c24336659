/*
 * Runs each kind of web-agent request once through its full round trip against the billing
 * database. The request object is built and saved, and Send writes its XML to a file and queues a
 * task. The XML is read back into a fresh request object, which must parse. A canned answer or
 * value is attached and then committed in one transaction through Commit. Console lines then show
 * what the database or the request holds afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;

namespace RobotAgent
{
    /// <summary>
    /// Plays the web agent's part against the program's request and claim classes: each request is
    /// written to its file, read back as the agent gets it, queued as a task and answered.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The folder for request files is the first argument, or the system temp path when
            // none is given; it must already exist, as File.WriteAllText does not create folders.
            string dir = args.Length > 0 ? args[0] : Path.GetTempPath();
            DateTime from = new DateTime(2026, 11, 1), to = new DateTime(2026, 11, 30);

            // The same pair is saved twice with different distances, so the next console line
            // shows what MapDistance.Get gives for the pair after a second save over the first.
            Distance(dir, "5th & Main", "O'Hare Rd", "12.4 mi");
            DistanceRequest d = Distance(dir, "5th & Main", "O'Hare Rd", "11.9 mi");
            Console.WriteLine("Distance {0} -> {1}: {2}", d.Source, d.Dest, MapDistance.Get(d.Source, d.Dest).Info);

            // The answer holds two CLAIM elements; ReadClaims turns each into a TCNClaim before
            // SaveClaims stores them.
            ViewClaims(dir, "M100", from, to, "<?xml version=\"1.0\"?><ANSWER>" +
                "<CLAIM tcn='2026310000112345' status='Paid' amount='$125.00' startDate='11/03/2026' throughDate='11/03/2026'></CLAIM>" +
                "<CLAIM tcn='2026300000112346' status='DENIED' amount='$(40.00)' startDate='11/04/2026' throughDate='11/04/2026'></CLAIM></ANSWER>");
            // Reads back from the billing database whatever claims TCNClaim.LoadList finds for the
            // same window.
            foreach (TCNClaim c in LoadClaims(from, to)) Console.WriteLine("Claim {0}\t{1}", c.MemberID, c.Text);

            // A created claim is only sent and queued; no answer is read or committed for it.
            CreateClaimsRequest cc = CreateClaim(dir);
            Console.WriteLine("Create claim: {0}", cc.Request.RequestXml);

            // The answer's single CLAIM element leaves v.Claims holding one claim, which the
            // console line counts.
            VoidClaimRequest v = VoidClaim(dir, 2026310000112345, "<?xml version=\"1.0\"?><ANSWER>" +
                "<CLAIM oldtcn='2026310000112345' tcn='2026330000112399' status='PAID' amount='$(125.00)' startDate='11/03/2026' throughDate='11/03/2026'></CLAIM></ANSWER>");
            Console.WriteLine("Void {0}: {1} claim(s) saved", v.TCN, v.Claims.Count);

            ViewEligibilityRequest e = Eligibility(dir, "M100", "P1", "Active");
            Console.WriteLine("Eligibility of {0}: {1}", e.MemberID, e.Eligibility.Status);

            EDI.Scheme scheme = new EDI.Scheme();
            // Prints ISA01 to ISA16, the {0:00} format padding the index to two digits.
            for (int i = 1; i <= 16; i++) Console.WriteLine("ISA{0:00} [{1}]", i, scheme.ISAValue("5", i));
        }

        /// <summary>
        /// Writes the request file, queues its task and gives the request as the agent reads it.
        /// </summary>
        static WebRobotRequest Send(WebRobotRequest request, string dir)
        {
            string file = Path.Combine(dir, request.RequestFileName);
            // The file is written before the task is queued, so it exists by the time the task
            // names it.
            File.WriteAllText(file, request.RequestXml);
            if (!request.CreateTask("P1", request.RequestFileName, 1)) throw new Exception("The task was not queued");
            // Only the XML makes the trip: the returned object is new, so callers must call
            // ParseRequest to get the request's fields back, as the agent would.
            return new WebRobotRequest { RequestXml = File.ReadAllText(file) };
        }

        /// <summary>
        /// Runs save inside one new transaction on the billing connection, committing when it
        /// returns true and otherwise rolling back and throwing, so a failed save stops the run.
        /// </summary>
        static void Commit(Func<IDbConnection, IDbTransaction, bool> save)
        {
            IDbConnection conn = BillingDBUtils.OpenBillingConnection;
            IDbTransaction tran = conn.BeginTransaction();
            if (save(conn, tran))
            {
                tran.Commit();
                return;
            }
            tran.Rollback();
            throw new Exception("The answer was not saved");
        }

        /// <summary>
        /// Reads every CLAIM element of the answer.
        /// </summary>
        static void ReadClaims(WebRobotRequest request, string answer, List<TCNClaim> claims)
        {
            // The answer is stored on the request first and parsed from there, so what is read is
            // what the request keeps.
            request.AnswerXml = answer;
            XmlTextReader r = new XmlTextReader(request.AnswerXml, XmlNodeType.Document, null);
            while (r.Read())
            {
                // CLAIM elements are taken at any depth, and each is appended to the given list
                // without clearing it.
                if (r.NodeType == XmlNodeType.Element && r.Name == "CLAIM")
                {
                    TCNClaim c = new TCNClaim();
                    c.ReadXml(r);
                    claims.Add(c);
                }
            }
        }

        public static DistanceRequest Distance(string dir, string source, string dest, string info)
        {
            DistanceRequest request = new DistanceRequest(source, dest);
            // This parameterless Save stores the outgoing request; received.Save, taking a
            // connection and transaction, is the overload Commit runs.
            request.Save();
            DistanceRequest received = new DistanceRequest(Send(request.Request, dir));
            if (!received.ParseRequest()) throw new Exception("Not a distance request");
            // Source and Dest come from the parsed request, so the stored distance matches what
            // the agent was asked.
            received.DistanceInfo = new MapDistance { Source = received.Source, Dest = received.Dest, Info = info };
            Commit(received.Save);
            return received;
        }

        public static ViewClaimsRequest ViewClaims(string dir, string memberID, DateTime from, DateTime to, string answer)
        {
            ViewClaimsRequest request = new ViewClaimsRequest(memberID, "", new DTime(from), new DTime(to), "P1");
            request.Save();
            ViewClaimsRequest received = new ViewClaimsRequest(Send(request.Request, dir));
            if (!received.ParseRequest()) throw new Exception("Not a view-claims request");
            ReadClaims(received.Request, answer, received.Claims);
            Commit(received.SaveClaims);
            return received;
        }

        public static Sql.BaseObject<TCNClaim>.List_t LoadClaims(DateTime from, DateTime to)
        {
            Sql.BaseObject<TCNClaim>.List_t list = new Sql.BaseObject<TCNClaim>.List_t();
            // A null transaction: the list is read on a fresh billing connection outside any
            // transaction.
            TCNClaim.LoadList(BillingDBUtils.OpenBillingConnection, null, from, to, list);
            return list;
        }

        public static CreateClaimsRequest CreateClaim(string dir)
        {
            // The birth date parses as month, day, year, giving 2 January 1950.
            CreateClaimsRequest request = new CreateClaimsRequest("M100", "O'Neil", "Jane", 125.5f, "R7", "P1", "REN1", "REF1",
                DTime.fromMMddyyyy("01/02/1950", "/"), new DTime(new DateTime(2026, 11, 3)), new DTime(new DateTime(2026, 11, 3)),
                "U2", "S5102", 2, new List<string> { "F03.90", "NOT CODED", "I10" });
            request.Save();
            Send(request.Request, dir);
            // Returns the original request rather than the one read back, since nothing here
            // parses it.
            return request;
        }

        public static VoidClaimRequest VoidClaim(string dir, ulong tcn, string answer)
        {
            VoidClaimRequest request = new VoidClaimRequest(tcn, "P1");
            request.Save();
            VoidClaimRequest received = new VoidClaimRequest(Send(request.Request, dir));
            if (!received.ParseRequest()) throw new Exception("Not a void request");
            ReadClaims(received.Request, answer, received.Claims);
            Commit(received.SaveClaims);
            return received;
        }

        public static ViewEligibilityRequest Eligibility(string dir, string memberID, string provider, string status)
        {
            ViewEligibilityRequest request = new ViewEligibilityRequest(memberID, provider);
            request.Save();
            ViewEligibilityRequest received = new ViewEligibilityRequest(Send(request.Request, dir));
            if (!received.ParseRequest()) throw new Exception("Not an eligibility request");
            // Provider comes from the argument, not from the parsed request.
            received.Eligibility = new CALSAVIA.Eligibility { MemberID = received.MemberID, Provider = provider, Status = status };
            Commit(received.Save);
            return received;
        }
    }
}
