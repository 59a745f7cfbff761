// Stand-in for the product search service (SOAP, document/literal) that the program's proxy
// AmazonSearch.jp.co.amazon.soap.AmazonSearchService calls. The real service can't be had here.
// It answers the seven …SearchRequest operations from catalog.xml beside it, ten items a page,
// and a SOAP fault when nothing (more) matches. Usage: AmazonSearchService.exe PORT
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

/// <summary>
/// Serves catalog.xml over HTTP on the port given as the first argument and answers each posted
/// SOAP request in turn. Answer reads the operation and keeps the catalog items whose mode, price
/// and chosen field match. It can order them by SalesRank and returns the ten of the requested
/// page. Any exception, an empty page included, becomes a soap:Server fault with status 500.
/// </summary>
class AmazonSearchService
{
	static XmlDocument Catalog=new XmlDocument();

	static void Main(string[] args)
	{
		Catalog.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"catalog.xml"));
		HttpListener listener=new HttpListener();
		listener.Prefixes.Add("http://localhost:"+args[0]+"/");
		listener.Start();
		while(true){
			HttpListenerContext ctx=listener.GetContext();
			string body;
			try{
				body=Answer(new StreamReader(ctx.Request.InputStream).ReadToEnd());
			}catch(Exception e){
				ctx.Response.StatusCode=500;
				body="<soap:Fault><faultcode>soap:Server</faultcode><faultstring>"+System.Security.SecurityElement.Escape(e.Message)+"</faultstring></soap:Fault>";
			}
			byte[] bytes=Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"+body+"</soap:Body></soap:Envelope>");
			ctx.Response.ContentType="text/xml; charset=utf-8";
			ctx.Response.OutputStream.Write(bytes,0,bytes.Length);
			ctx.Response.Close();
		}
	}

	// The operation's wrapper element holds one request element whose children are its fields.
	static string Answer(string request)
	{
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(request);
		XmlNode op=doc.GetElementsByTagName("Body","http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
		Hashtable f=new Hashtable();
		foreach(XmlNode n in op.FirstChild.ChildNodes)f[n.LocalName]=n.InnerText;
		string type=op.LocalName.Replace("SearchRequest","");
		string word=((string)f[type.ToLower()]).ToLower();
		int lo=0,hi=int.MaxValue;
		if(f["price"]!=null){
			string[] range=((string)f["price"]).Split('-');
			lo=int.Parse(range[0]);hi=int.Parse(range[1]);
		}
		ArrayList hits=new ArrayList();
		foreach(XmlElement d in Catalog.DocumentElement.ChildNodes){
			if(Array.IndexOf(d.GetAttribute("mode").Split(' '),f["mode"])<0)continue;
			int price=int.Parse(System.Text.RegularExpressions.Regex.Replace(d["ListPrice"].InnerText,"[^0-9]",""))*100;
			if(price<lo || price>hi)continue;
			if(Matches(d,type,word))hits.Add(d);
		}
		if(f["sort"]!=null && (string)f["sort"]=="+salesrank")hits.Sort(new SalesRankOrder());
		int page=f["page"]==null?1:int.Parse((string)f["page"]);
		if(hits.Count<=(page-1)*10)throw new Exception("There are no exact matches for the search.");
		StringBuilder sb=new StringBuilder("<"+op.LocalName+"Response xmlns=\""+op.NamespaceURI+"\"><return><Details>");
		for(int i=(page-1)*10;i<hits.Count && i<page*10;i++)sb.Append(((XmlElement)hits[i]).OuterXml);
		return sb.Append("</Details></return></"+op.LocalName+"Response>").ToString();
	}

	static bool Matches(XmlElement d,string type,string word)
	{
		switch(type){
			case "Asin":
				return d["Asin"].InnerText.ToLower()==word;
			case "Keyword":
				return Has(d,"ProductName",word)||Has(d,"ProductDescription",word)||Has(d,"Authors",word)||Has(d,"Artists",word)||Has(d,"Starring",word)||Has(d,"Directors",word)||Has(d,"Manufacturer",word);
			case "Actor":
				return Has(d,"Starring",word);
		}
		// Author, Artist, Director, Manufacturer
		return Has(d,type=="Manufacturer"?type:type+"s",word);
	}

	static bool Has(XmlElement d,string field,string word)
	{
		return d[field]!=null && d[field].InnerText.ToLower().IndexOf(word)>=0;
	}

	class SalesRankOrder : IComparer
	{
		public int Compare(object x,object y)
		{
			return int.Parse(((XmlElement)x)["SalesRank"].InnerText)-int.Parse(((XmlElement)y)["SalesRank"].InnerText);
		}
	}
}
