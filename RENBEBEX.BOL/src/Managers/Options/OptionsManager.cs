/*
 * Answers individual settings questions by reading the relevant options record from its repository
 * on each call and returning either the whole record or one property of it. Nothing is cached, so
 * two calls that read the data options fetch it twice, and every answer reflects what the
 * repository returns at that moment.
 */
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Managers.Options;

public class OptionsManager : IOptionsManager
{
    private readonly IDataOptionsRepository _dataOptionsRepository;
    private readonly IEmailAlertOptionsRepository _emailAlertOptionsRepository;
    private readonly IThresholdOptionsRepository _thresholdOptionsRepository;
    private readonly IVariableOptionsRepository _variableOptionsRepository;
    private readonly IDataEntryOptionsRepository _dataEntryOptionsRepository;
    private readonly IImportProcessorOptionsRepository _importProcessorOptionsRepository;
    private readonly IGraphingOptionsRepository _graphingOptionsRepository;

    public OptionsManager(IDataOptionsRepository dataOptionsRepository,
        IEmailAlertOptionsRepository emailAlertOptionsRepository,
        IThresholdOptionsRepository thresholdOptionsRepository,
        IVariableOptionsRepository variableOptionsRepository,
        IDataEntryOptionsRepository dataEntryOptionsRepository,
        IImportProcessorOptionsRepository importProcessorOptionsRepository,
        IGraphingOptionsRepository graphingOptionsRepository)
    {
        _dataOptionsRepository = dataOptionsRepository;
        _emailAlertOptionsRepository = emailAlertOptionsRepository;
        _thresholdOptionsRepository = thresholdOptionsRepository;
        _variableOptionsRepository = variableOptionsRepository;
        _dataEntryOptionsRepository = dataEntryOptionsRepository;
        _importProcessorOptionsRepository = importProcessorOptionsRepository;
        _graphingOptionsRepository = graphingOptionsRepository;
    }

    /// <summary>
    /// The data options record backs both this flag and the default system culture code.
    /// </summary>
    public async Task<bool> GetDataEditCommentRequiredAsync()
    {
        var dataOptions = await _dataOptionsRepository.GetAsync().ConfigureAwait(false);
        return dataOptions.RequireDataEditComment;
    }

    /// <summary>
    /// SMS counts as set up as soon as the alert options carry a non-empty SMS provider domain; no
    /// other property is checked.
    /// </summary>
    public async Task<bool> IsSMSSetupAsync()
    {
        var emailAlertOptions = await _emailAlertOptionsRepository.GetAsync().ConfigureAwait(false);

        return !string.IsNullOrEmpty(emailAlertOptions.SmsProviderDomain);
    }

    public async Task<bool> ShowThresholdActionAsync()
    {
        var thresholdOptions = await _thresholdOptionsRepository.GetAsync().ConfigureAwait(false);
        return thresholdOptions.ShowAction;
    }

    /// <summary>
    /// Returns null when the data options hold no default culture.
    /// </summary>
    public async Task<string?> GetDefaultSystemCultureCodeAsync()
    {
        var dataOptions = await _dataOptionsRepository.GetAsync().ConfigureAwait(false);
        return dataOptions.DefaultSystemCulture;
    }

    public async Task<VariableOptions> GetVariableAsync()
    {
        return await _variableOptionsRepository.GetAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This and GraphingOptionsAsync hand back the repository task directly instead of awaiting it,
    /// so any exception surfaces when the caller awaits.
    /// </summary>
    public Task<DataEntryOptions> GetDataEntryAsync()
    {
        return _dataEntryOptionsRepository.GetAsync();
    }

    public async Task<bool> IsConditionalAliasingEnabledAsync()
    {
        // True only when the import processor options enable conditional aliases.
        var importProcessorOptions = await _importProcessorOptionsRepository.GetAsync().ConfigureAwait(false);
        return importProcessorOptions.ConditionalAliasesEnabled;
    }

    public Task<GraphingOptions> GraphingOptionsAsync()
    {
        return _graphingOptionsRepository.GetAsync();
    }
}
