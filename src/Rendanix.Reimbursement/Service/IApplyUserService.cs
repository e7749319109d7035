using Rendanix.Model.Request;
using Rendanix.Reimbursement.Request;
using Rendanix.Reimbursement.Response;

namespace Rendanix.Reimbursement.Service;

/// <summary>报销对象信息服务接口</summary>
public interface IApplyUserService : IBaseService<ApplyUserItemResponse, ApplyUserResponse, PageApplyUserRequest, ListApplyUserRequest, KeyApplyUserRequest, SetApplyUserRequest>
{
    /// <summary>设置关注级别</summary>
    Task<bool> SetConcernLevelAsync(SetConcernLevelRequest request, CancellationToken cancellationToken = default);

    /// <summary>按姓名关键字获取前 count 条简要信息</summary>
    Task<IEnumerable<SimpleApplyUserResponse>> GetSimplesAsync(string keyword = "", int count = 10, CancellationToken cancellationToken = default);
}
