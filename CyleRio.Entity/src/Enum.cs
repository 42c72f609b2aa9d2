/*
 * Defines two enumerations with explicit numeric values: kinds of operation that can be performed,
 * and kinds of page template.
 */
#region
using System;
#endregion
namespace CyleRio.Entity {
    /// <summary>
    /// 操作类型枚举
    /// </summary>
    public enum OperateType {
        /// <summary>
        /// Every value is written out, 0 through 15 with no gaps, so reordering members keeps their
        /// numbers.
        /// </summary>
        View = 0,
        Edit = 1,
        Delete = 2,
        Audit = 3,
        Freeze = 4,
        Unfreeze = 5,
        Print = 6,
        Track = 7,
        Auth = 8,
        Status = 9,
        Init = 10,
        Design = 11,
        Configuration = 12,
        AutoAudit = 13,
        EditAudit = 14,
        Manage = 15
    }
    /// <summary>
    /// 页面模版枚举
    /// </summary>
    public enum PageTypeEnum {
        /// <summary>
        /// Explicit values run 0 to 16 without gaps; adding 17 next keeps the range contiguous.
        /// </summary>
        Index = 0,

        ProductIndex = 1,

        ProductList = 2,

        ProductInfo = 3,

        ProductSearch = 4,

        ArticleIndex = 5,

        ArticleList = 6,

        ArticleInfo = 7,

        FriendLink = 8,

        Sitemap = 9,

        Message = 10,

        Link = 11,

        Single = 12,

        JobList = 13,

        JobInfo = 14,

        ArticleClass = 15,

        /// <summary>
        /// Custom, at 16, is the highest page template value, so code reading these numbers should
        /// accept 0 through 16.
        /// </summary>
        Custom = 16
    }
}
