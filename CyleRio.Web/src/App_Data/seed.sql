-- One site, owned by the administrator named in Web.config (AdminUser), with its home page.
INSERT INTO [Company] ([Id], [UserName], [ContactMan], [Company], [SiteName], [Host], [Template], [Language], [Email], [Tel], [Address], [Introduce], [AuditState], [IsShowTitle], [Mode], [IsUrlRewrite], [CreateDate])
VALUES (1, 'admin', 'Site Owner', 'CyleRio Demo Company', 'CyleRio Demo', 'localhost', 'default', 'zh-cn', 'owner@example.com', '010-12345678', 'No. 1 Demo Street', 'A demonstration site of the shop-and-site program.', 1, 1, 0, 0, '2026-01-01 00:00:00');
INSERT INTO [WebPage] ([Id], [PageName], [PId], [Title], [Keyword], [Description], [PageLayer], [IsColunm], [IsSystem], [IsStatic], [FileName], [UrlType], [SiteId], [ShowInMenu], [SortIndex], [IsUse], [PageType], [App])
VALUES ('5b0f6f0e-0000-4000-8000-000000000001', 'Home', '00000000-0000-0000-0000-000000000000', 'Home', 'home', 'The home page', 'default', 0, 1, 0, '/', 1, 1, 1, 0, 1, 'Index', 'index');
