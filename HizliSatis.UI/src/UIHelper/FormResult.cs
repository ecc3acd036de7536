/*
 * Records how a quick-access edit ended: None before any edit, Ok when finished, Deleted when
 * removed.
 */
using Autofac;
using HizliSatis.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;
using HizliSatis.UI.Helper;

namespace HizliSatis.UI.UIHelper
{
    public enum FormResult
    {
        None = -1,
        Ok = 0,
        Deleted = 1,
    }
}
