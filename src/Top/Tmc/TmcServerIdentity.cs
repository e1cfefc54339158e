/*
 * Identity for the Tmc server. It renders as "Tmc", equals any TmcServerIdentity, and throws
 * NotSupportedException from Parse and Render.
 */
using System;

namespace Top.Tmc
{
	public class TmcServerIdentity : Taobao.Top.Link.Endpoints.Identity
	{
		public override string ToString()
		{
			return "Tmc";
		}

		public bool Equals(Taobao.Top.Link.Endpoints.Identity id)
		{
			return id is TmcServerIdentity;
		}

		public Taobao.Top.Link.Endpoints.Identity Parse(object data)
		{
			throw new NotSupportedException();
		}

		public void Render(object to)
		{
			throw new NotSupportedException();
		}
	}
}
