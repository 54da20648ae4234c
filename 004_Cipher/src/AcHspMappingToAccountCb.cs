/*
 * Mapping callback that carries the mapping type and caller callback, forwarding both with the
 * result to AcHspManager.OnResultMappingToAccountHsp.
 */
using System;

public class AcHspMappingToAccountCb : HSPCore.HSPReMappingAndMemberNoCB
{
	public HSPCore.HSPMappingType type;

	public Action<EHspMappingResult> callback;

	public void OnIdpIDMap(HSPResult result, long preMemberNo)
	{
		AcHspManager.OnResultMappingToAccountHsp(result, preMemberNo, this.type, this.callback);
	}
}
