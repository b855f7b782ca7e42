using System;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Gives the actions of the mode a cmdlet works in.
    /// </summary>
    public static class QlikActionsFactory
    {
        public static QopsActions Create(QopsMode mode, QopsConfig config, QopsCmdlet cmdlet, Logger logger)
        {
            switch (mode)
            {
                case QopsMode.QlikSense:
                    return new QlikSenseActions(cmdlet, config, logger);
                case QopsMode.QlikView:
                    return new QlikViewActions(cmdlet, config, logger);
                case QopsMode.QlikSaaS:
                    return new QlikSaasActions(cmdlet, config, logger);
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode), mode, "Unknown mode");
            }
        }
    }
}
