-- Pages, widgets and content of site 1 for the widget tests.
INSERT INTO [WebPage] ([Id], [PageName], [PId], [Title], [Keyword], [Description], [PageLayer], [FileName], [UrlType], [Url], [SiteId], [SortIndex], [PageType], [App], [PageContent]) VALUES
('10000000-0000-0000-0000-00000000000a', 'Alpha', '00000000-0000-0000-0000-000000000000', 'Alpha', '', '', 'default', '/alpha/', 1, NULL, 1, 1, 'Custom', 'alpha', '<b>Alpha content</b>'),
('10000000-0000-0000-0000-00000000000b', 'Beta', '10000000-0000-0000-0000-00000000000a', 'Beta', '', '', 'default', '/alpha/beta/', 2, NULL, 1, 2, 'Custom', 'beta', ''),
('10000000-0000-0000-0000-00000000000c', 'Gamma', '10000000-0000-0000-0000-00000000000b', 'Gamma', '', '', 'default', '/alpha/beta/gamma.html', 1, NULL, 1, 3, 'Custom', 'gamma', ''),
('10000000-0000-0000-0000-00000000000d', 'Delta', '10000000-0000-0000-0000-00000000000a', 'Delta', '', '', 'default', '', 1, 'http://delta.example/', 1, 4, 'Link', 'delta', ''),
('10000000-0000-0000-0000-00000000000e', 'Products', '00000000-0000-0000-0000-000000000000', 'Products', '', '', 'default', '/product/(?<ProductClassName>[^/]+)/(?<ProductClassId>\d+)_(?<PageNo>\d+).html', 1, NULL, 1, 5, 'ProductList', 'plist', ''),
('10000000-0000-0000-0000-00000000000f', 'Product', '00000000-0000-0000-0000-000000000000', 'Product', '', '', 'default', '/item/(?<ProductId>\d+).html', 1, NULL, 1, 6, 'ProductInfo', 'pinfo', ''),
('10000000-0000-0000-0000-000000000010', 'News', '00000000-0000-0000-0000-000000000000', 'News', '', '', 'default', '/news/(?<ModelClassId>\d+).html', 1, NULL, 1, 7, 'ArticleList', 'alist', ''),
('10000000-0000-0000-0000-000000000011', 'Article', '00000000-0000-0000-0000-000000000000', 'Article', '', '', 'default', '/article/(?<ArticleId>\d+).html', 1, NULL, 1, 8, 'ArticleInfo', 'ainfo', ''),
('10000000-0000-0000-0000-000000000012', 'Job', '00000000-0000-0000-0000-000000000000', '', '', '', 'default', '/job/(?<JobId>\d+).html', 1, NULL, 1, 9, 'JobInfo', 'jobinfo', ''),
('10000000-0000-0000-0000-000000000020', 'Widgets', '00000000-0000-0000-0000-000000000000', 'Widget title', 'widget words', 'widget text', 'default', '/widgets.html', 1, NULL, 1, 10, 'Custom', 'widgets', '');
INSERT INTO [WebPageWidget] ([Id], [WebPageId], [SortIndex], [Title], [IsShowTitle], [Content], [Template], [ModuleName], [ClassName], [ClassId]) VALUES
('20000000-0000-0000-0000-000000000001', '10000000-0000-0000-0000-000000000020', 3, 'Second box', 1, '<p>Second {$SiteName}</p>', NULL, 'Sys/HtmlContent', 'box', 'html2'),
('20000000-0000-0000-0000-000000000002', '10000000-0000-0000-0000-000000000020', 2, 'First box', 0, '<p>First</p>', NULL, 'Sys/HtmlContent', 'box', 'html1'),
('20000000-0000-0000-0000-000000000003', '10000000-0000-0000-0000-000000000020', 4, '', 0, 'ParentId=10000000-0000-0000-0000-00000000000a&IcoImg=/ico.png', NULL, 'Sys/ChildMenu', 'box', 'childmenu'),
('20000000-0000-0000-0000-000000000004', '10000000-0000-0000-0000-000000000020', 5, '', 0, '', NULL, 'Sys/ChildMenu', 'box', 'childmenu2'),
('20000000-0000-0000-0000-000000000005', '10000000-0000-0000-0000-000000000020', 6, '', 0, '', NULL, 'Sys/CompanyInfo', 'box', 'companyinfo'),
('20000000-0000-0000-0000-000000000006', '10000000-0000-0000-0000-000000000020', 7, '', 0, '', NULL, 'Sys/FriendLink', 'box', 'friendlink'),
('20000000-0000-0000-0000-000000000007', '10000000-0000-0000-0000-000000000020', 8, '', 0, 'RowCount=2', NULL, 'Sys/JobList', 'box', 'joblist'),
('20000000-0000-0000-0000-000000000008', '10000000-0000-0000-0000-000000000020', 9, '', 0, 'RowCount=2&ShowPager=False', NULL, 'Sys/JobList', 'box', 'joblist2'),
('20000000-0000-0000-0000-000000000009', '10000000-0000-0000-0000-000000000020', 10, '', 0, '', NULL, 'Sys/Message', 'box', 'message'),
('20000000-0000-0000-0000-00000000000a', '10000000-0000-0000-0000-000000000020', 11, '', 0, 'RowCount=2', NULL, 'Sys/MessageList', 'box', 'messagelist'),
('20000000-0000-0000-0000-00000000000b', '10000000-0000-0000-0000-000000000020', 12, '', 0, 'MoreLink=10000000-0000-0000-0000-000000000012&OpenMethod=_blank&ShowContent=More jobs', NULL, 'Sys/More', 'box', 'more'),
('20000000-0000-0000-0000-00000000000c', '10000000-0000-0000-0000-000000000020', 13, '', 0, 'PageTypeId=10000000-0000-0000-0000-00000000000a', NULL, 'Sys/SingleArea', 'box', 'singlearea'),
('20000000-0000-0000-0000-00000000000d', '10000000-0000-0000-0000-000000000020', 14, '', 0, '', NULL, 'Sys/SingleArea', 'box', 'singlearea2'),
('20000000-0000-0000-0000-00000000000e', '10000000-0000-0000-0000-000000000020', 15, '', 0, 'Code=<i>third</i>', NULL, 'ThirdParty', 'box', 'thirdparty'),
('20000000-0000-0000-0000-00000000000f', '10000000-0000-0000-0000-000000000020', 16, '', 0, 'Code=<i>own</i>', '<em><%= GetValue("Code") %></em>', 'ThirdParty', 'box', 'thirdparty2'),
('20000000-0000-0000-0000-000000000010', '10000000-0000-0000-0000-000000000012', 1, '', 0, '', NULL, 'Sys/JobInfo', 'box', 'jobinfo');
INSERT INTO [WebPageWidget] ([Id], [WebPageId], [SortIndex], [ModuleName], [ClassName], [ClassId])
SELECT '3' || substr([Id], 2), [Id], 0, 'Navigation/Location', 'box', 'location' FROM [WebPage] WHERE [SiteId] = 1;
INSERT INTO [ProductClass] ([Id], [Name], [ParentId], [SId], [FileName], [Sort], [SiteId]) VALUES
('50000000-0000-0000-0000-000000000001', 'Shoes', '00000000-0000-0000-0000-000000000000', '1', '', 1, 1),
('50000000-0000-0000-0000-000000000002', 'Boots', '50000000-0000-0000-0000-000000000001', '2', 'boots-file', 2, 1);
INSERT INTO [Product] ([Id], [Product], [SId], [ProductClassId], [SiteId]) VALUES ('60000000-0000-0000-0000-000000000001', 'Red Boot', 5, '50000000-0000-0000-0000-000000000002', 1);
INSERT INTO [ModelClass] ([Id], [SId], [Name], [FileName], [SiteId]) VALUES ('70000000-0000-0000-0000-000000000001', 3, 'Tidings', '/news/3.html', 1);
INSERT INTO [ModelDocument] ([Id], [SId], [Title], [ModelClassId], [SiteId]) VALUES ('80000000-0000-0000-0000-000000000001', 4, 'Big story', '70000000-0000-0000-0000-000000000001', 1);
INSERT INTO [Job] ([Id], [SId], [Title], [Content], [CreateDate], [SiteId]) VALUES
('90000000-0000-0000-0000-000000000001', 1, 'Cook', '<p>Cooks meals</p>', '2026-01-01 00:00:00', 1),
('90000000-0000-0000-0000-000000000002', 2, 'Driver', '<p>Drives vans</p>', '2026-01-02 00:00:00', 1),
('90000000-0000-0000-0000-000000000003', 3, 'Clerk', '<p>Keeps books</p>', '2026-01-03 00:00:00', 1);
INSERT INTO [Message] ([Id], [Title], [Content], [UserName], [CreateDate], [IsAudit], [SiteId]) VALUES
('a0000000-0000-0000-0000-000000000001', 'Hello', 'First note', 'Ann', '2026-01-01 00:00:00', 1, 1),
('a0000000-0000-0000-0000-000000000002', 'Query', 'Second note', 'Bob', '2026-01-02 00:00:00', 0, 1),
('a0000000-0000-0000-0000-000000000003', 'Thanks', 'Third note', 'Cy', '2026-01-03 00:00:00', 1, 1);
INSERT INTO [FriendLink] ([Id], [WebName], [WebUrl], [ImgPath], [SiteId], [AuditState]) VALUES
('b0000000-0000-0000-0000-000000000001', 'Shown link', 'http://shown.example/', 'FriendLink/shown.png', 1, 1),
('b0000000-0000-0000-0000-000000000002', 'Hidden link', 'http://hidden.example/', '', 1, 0);
