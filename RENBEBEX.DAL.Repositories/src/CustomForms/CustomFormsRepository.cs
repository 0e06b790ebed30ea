/*
 * Lists custom forms and manages their links to selections by calling stored procedures on the
 * lazily supplied data context. Each method wraps its synchronous call in AsyncHelper.Async. The
 * read methods map the procedure results into client types with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.CustomForms
{
    public sealed class CustomFormsRepository : BaseRepository, ICustomFormsRepository
    {
        /// <summary>
        /// Maps stored procedure result rows into CustomForm sequences and into integer/string
        /// pairs.
        /// </summary>
        private readonly IMapper _mapper;

        public CustomFormsRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Lists every form returned by the procedure, with no filtering in this method.
        /// </summary>
        public Task<IEnumerable<CustomForm>> GetAllCustomFormsAsync()
        {
            return AsyncHelper.Async(() =>
            {
                return _mapper.Map<IEnumerable<CustomForm>>(
                            Context.usp_CustomForms_List()
                        );
            });
        }

        /// <summary>
        /// Only forms the procedure returns for the given selection id are mapped.
        /// </summary>
        public Task<IEnumerable<CustomForm>> GetCustomFormsBySelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                return _mapper.Map<IEnumerable<CustomForm>>(
                            Context.usp_CustomForms_ListForSelection(selectionId)
                        );
            });
        }

        /// <summary>
        /// Linking and unlinking return no data. The task only completes when the procedure call
        /// finishes.
        /// </summary>
        public Task AddCustomFormToSelectionAsync(int customFormId, int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.usp_CustomForms_LinkSelection_Add(customFormId, selectionId);
            });
        }

        public Task RemoveCustomFormFromSelectionAsync(int customFormId, int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.usp_CustomForms_LinkSelection_Remove(customFormId, selectionId);
            });
        }

        /// <summary>
        /// The procedure rows are mapped to integer/string pairs for the selections linked to the
        /// form.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetSelectionsAssignedToFormAsync(int customFormId)
        {
            return AsyncHelper.Async(() =>
            {
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(
                    Context.usp_CustomForm_SelectionsAssignedToForm(customFormId));
            });
        }
    }
}
