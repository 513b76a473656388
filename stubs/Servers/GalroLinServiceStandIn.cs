// Stand-in for the maker's service (SOAP, the contract of GalroLin.Lib's proxy): the message with
// settings and override flags, and the current poll, from data/service.txt; votes are recorded.
// The full-version override is a licence override: it is never sent.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using GalroLin.Lib.Proxies.GalroLinService;
using GalroLin.Shared.Common;
using Microsoft.AspNetCore.Http;

namespace Servers
{
    [ServiceContract(Name = "IGalroLinService", Namespace = "http://tempuri.org/")]
    public interface IGalroLinServiceContract
    {
        [OperationContract]
        MessageInfo2 GetMessage2(GetMessageParameters parameters);

        [OperationContract]
        VoteInfo GetVoteInfo(VoteInfoParameter parameter);

        [OperationContract]
        void Vote(VoteParameter parameter);
    }

    public class GalroLinServiceStandIn : IGalroLinServiceContract
    {
        readonly IHttpContextAccessor m_http;
        readonly List<string[]> m_lines;
        readonly List<VoteParameter> m_votes = new List<VoteParameter>();

        public GalroLinServiceStandIn(string file, IHttpContextAccessor http)
        {
            m_http = http;
            m_lines = File.ReadAllLines(file).Where(x => x.Length > 0 && !x.StartsWith("#")).Select(x => x.Split(new[] { ' ' }, 2)).ToList();
        }

        IEnumerable<string> Values(string kind)
        {
            return m_lines.Where(x => x[0] == kind).Select(x => x[1]);
        }

        public MessageInfo2 GetMessage2(GetMessageParameters parameters)
        {
            var host = m_http.HttpContext.Request.Host.ToString();
            var flags = Values("flags").Select(x => (ServerOverrideFlags)Enum.Parse(typeof(ServerOverrideFlags), x)).Aggregate(ServerOverrideFlags.None, (a, b) => a | b);
            return new MessageInfo2
            {
                ConfigProperties = new ObservableCollection<ConfigProperty>(Values("setting").Select(x => x.Split(new[] { '=' }, 2))
                    .Select(x => new ConfigProperty { Name = x[0], Value = x[1].Replace("{host}", host) })),
                ServerOverrideFlags = (int)(flags & ~ServerOverrideFlags.FullVersion),
            };
        }

        public VoteInfo GetVoteInfo(VoteInfoParameter parameter)
        {
            var poll = Values("poll").Select(x => x.Split('|')).FirstOrDefault();
            return new VoteInfo
            {
                ProductVoteInfo = poll == null ? null : new ProductVoteInfo
                {
                    Id = int.Parse(poll[0]),
                    Question = poll[1],
                    Answers = new ObservableCollection<string>(poll.Skip(2)),
                },
            };
        }

        public void Vote(VoteParameter parameter)
        {
            lock (m_votes)
            {
                m_votes.Add(parameter);
            }
            Console.WriteLine("Vote on poll {0}: answer {1}", parameter.VoteId, parameter.Answer);
        }
    }
}
