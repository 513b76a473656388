// Stand-in for the product database site: its search pages and product pages, computed from
// data/catalogue.txt in the shape that the app's default XPath queries read. A score or concern
// left empty there has no row on the product's page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Servers
{
    public class SiteStandIn
    {
        const int PageSize = 3;

        readonly List<string[]> m_products;

        public SiteStandIn(string catalogueFile)
        {
            m_products = File.ReadAllLines(catalogueFile).Skip(1).Where(x => x.Length > 0).Select(x => x.Split('|')).ToList();
        }

        public void Map(WebApplication app)
        {
            app.MapGet("/skindeep/search.php", (HttpRequest request, string query, int? page) => Html(Search(request, query ?? "", page ?? 1)));
            app.MapGet("/skindeep/product/{id}", (HttpRequest request, string id) =>
            {
                var product = m_products.FirstOrDefault(x => x[0] == id);
                return product == null ? Results.NotFound() : Html(ProductPage(request, product));
            });
        }

        static IResult Html(string html)
        {
            return Results.Content(html, "text/html", Encoding.UTF8);
        }

        static string Enc(string text)
        {
            return WebUtility.HtmlEncode(text);
        }

        static string Root(HttpRequest request)
        {
            return request.Scheme + "://" + request.Host;
        }

        /// <summary>
        /// The products whose names hold every word of the query, a page at a time.
        /// </summary>
        string Search(HttpRequest request, string query, int page)
        {
            var words = query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var found = m_products.Where(p => words.All(w => p[1].IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            var html = new StringBuilder("<html><body><div id=\"database_content_contr\"><table id=\"table-browse\">");
            html.Append("<tr colSpan=\"2\"><td>Product</td><td>Score</td></tr>");
            foreach (var p in found.Skip((page - 1) * PageSize).Take(PageSize))
            {
                var link = "/skindeep/product/" + p[0];
                html.AppendFormat("<tr><td><a href=\"{0}\"><img src=\"{1}/skindeep/images/{2}\"/></a></td>", link, Root(request), p[2]);
                html.AppendFormat("<td><a href=\"{0}\">{1}</a></td>", link, Enc(p[1]));
                html.AppendFormat("<td><a class=\"preview\" href=\"{0}\"><img src=\"/skindeep/images/score_image{1}__.png\"/></a>", link, p[3]);
                html.AppendFormat("<div id=\"data_avail_box\">Data: <span>{0}</span></div></td></tr>", p[4]);
            }
            html.Append("</table>");
            if (found.Count > page * PageSize)
            {
                html.AppendFormat("<a href=\"/skindeep/search.php?query={0}&page={1}\"> Next&gt;</a>", Uri.EscapeDataString(query), page + 1);
            }
            return html.Append("</div></body></html>").ToString();
        }

        string ProductPage(HttpRequest request, string[] p)
        {
            var html = new StringBuilder("<html><body><h1>" + Enc(p[1]) + "</h1><table class=\"health_table2\">");
            var hazards = new[] { "Overall Hazard", "Cancer", "Developmental & reproductive toxicity", "Allergies & immunotoxicity" };
            for (int i = 0; i < hazards.Length; i++)
            {
                if (p[5 + i].Length > 0)
                {
                    html.AppendFormat("<tr><td><strong>{0}</strong></td><td><img src=\"/skindeep/images/bar.png?m=10&x={1}\"/></td></tr>", Enc(hazards[i]), p[5 + i]);
                }
            }
            var concerns = new[] { "LOW", "MODERATE", "HIGH" };
            for (int i = 0; i < concerns.Length; i++)
            {
                if (p[9 + i].Length > 0)
                {
                    html.AppendFormat("<tr><td>Other {0} concerns: </td><td> {1}</td></tr>", concerns[i], Enc(p[9 + i]));
                }
            }
            return html.Append("</table></body></html>").ToString();
        }
    }
}
