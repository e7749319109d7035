using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>报销项目信息服务接口</summary>
public interface IApplyProjectService : IBaseService<ApplyProjectItemResponse, ApplyProjectResponse, PageApplyProjectRequest, ListApplyProjectRequest, KeyApplyProjectRequest, SetApplyProjectRequest>;
